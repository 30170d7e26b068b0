using Epic.Clinical.ICU.ICUMonitor.Services.Properties;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    /// <summary>
    /// This class represents a service command. It is an abstract class.
    /// </summary>
    public abstract class ServiceCommand
    {
        #region Properties

        /// <summary>
        /// Gets or sets the identifier of this service command.
        /// </summary>
        public string Identifier { get; set; }

        /// <summary>
        /// Gets or sets the service command name.
        /// </summary>
        public string CommandName { get; set; }

        /// <summary>
        /// Gets or sets the method name.
        /// </summary>
        public string Method { get; set; }

        /// <summary>
        /// Gets or sets whether this service command requires the Patient Information.
        /// </summary>
        public bool IsPatientInfo { get; set; }

        /// <summary>
        /// Gets or sets whether to request this service command be sent in Universal Time (UTC).
        /// </summary>
        public bool RequireUtc { get; set; }

        #endregion

        #region ctor

        /// <summary>
        /// Initializes an instance of the <see cref="ServiceCommand"/> class with a service command object.
        /// </summary>
        /// <param name="command">The service command object.</param>
        public ServiceCommand(XElement command)
        {
            // Identifier and CommandName are required. When either is missing, the exception text
            // carries the XML line number. It reads 0 unless the document was loaded with
            // LoadOptions.SetLineInfo.
            if ((command.Element("Identifier") != null) && (!String.IsNullOrEmpty(command.Element("Identifier").Value)))
            {
                Identifier = command.Element("Identifier").Value;
            }
            else
            {
                throw new ServiceLayerException(Resources.ServicesIdentifier + " [" + ((IXmlLineInfo)command).LineNumber + "].");
            }

            if ((command.Element("CommandName") != null) && (!String.IsNullOrEmpty(command.Element("CommandName").Value)))
            {
                CommandName = command.Element("CommandName").Value;
                // The method name is the text after the last dot, for example "A.B.GetData" gives
                // "GetData". With no dot, the whole name is used.
                Method = CommandName.Substring(CommandName.LastIndexOf('.') + 1);
            }
            else
            {
                throw new ServiceLayerException(Resources.ServicesCommandName + " [" + Identifier + ":" + ((IXmlLineInfo)command).LineNumber + "].");
            }

            // Require Patient Information
            if (command.Element("PatientInfo") != null)
            {
                // The element only has to be present. Its contents are not read, so even an empty
                // <PatientInfo/> sets the flag.
                IsPatientInfo = true;
            }
        }

        /// <summary>
        /// Initializes an instance of the <see cref="ServiceCommand"/> class with a service command name.
        /// </summary>
        /// <param name="idnt">The identifier of this service command.</param>
        /// <param name="cmdName">The name of this service command.</param>
        public ServiceCommand(string idnt, string cmdName)
        {
            // Identifier
            if (!String.IsNullOrEmpty(idnt))
            {
                // Unlike the XML constructor, this one does not validate. Empty arguments leave
                // the Identifier, CommandName and Method properties null.
                Identifier = idnt;
            }

            // Command Name
            if (!String.IsNullOrEmpty(cmdName))
            {
                CommandName = cmdName;
                Method = CommandName.Substring(CommandName.LastIndexOf('.') + 1);
            }
        }
        #endregion ctor

        #region Methods

        /// <summary>
        /// Executes this particular service command with dynamic type arguments.
        /// </summary>
        /// <param name="parameters">A string containing parameter values.</param>
        /// <param name="values">An array of object of event values to set to properties.</param>
        /// <param name="screenIdentifier">The screen identifier.</param>
        /// <param name="environment">The historical environment that this applies to, if applicable.</param>
        /// <returns>An object containing the results of executing the service command.</returns>
        public abstract object Execute(string parameters, object[] values, string screenIdentifier, string environment);

        /// <summary>
        /// Executes this particular service command with service execution arguments.
        /// </summary>
        /// <param name="args">The arguments.</param>
        /// <returns>An object containing the results of executing the service command.</returns>
        public abstract object Execute(ServiceExecutionArgs args);

        #endregion

        #region Helper Methods

        /// <summary>
        /// Generates a request object from the given data.
        /// </summary>
        /// <param name="parameters">A string containing parameter values.</param>
        /// <param name="values">An array of object of event values to set to properties.</param>
        /// <param name="requestQualifiedName">Instead of building off the command name, pass in the request object name.</param>
        /// <param name="patientSnapshot">The active patient snapshot.</param>
        /// <returns>The generated request object.</returns>
        public object GenerateRequestObject(string parameters, object[] values, string requestQualifiedName = null, ActivePatientSnapshot patientSnapshot = null)
        {
            // The namespace is the text before the last dot. Without a dot it is empty, which only
            // an explicit request type name can work with.
            string @namespace = CommandName.Substring(0, Math.Max(CommandName.LastIndexOf('.'), 0));
            string assemblyQualifiedName = null;
            Type requestType = null;

            if (patientSnapshot == null)
            {
                // The snapshot is taken once and shared by every property, so all the values come
                // from the same patient state.
                patientSnapshot = ActivePatientManager.Instance.GetSnapshot();
            }

            if (String.IsNullOrEmpty(requestQualifiedName))
            {
                // Setup the assembly to generate the type from
                if (@namespace == "Epic.Clinical.ICU" ||
                    @namespace == "Epic.Clinical.OR.Flightboard.Timeout")
                {
                    // These two namespaces resolve against the assembly that defines ECFObject.
                    // Every other namespace is loaded as an assembly of the same name.
                    assemblyQualifiedName = Assembly.GetAssembly(typeof(ECFObject)).FullName;
                }
                else
                {
                    @namespace += ", Version=0.0.0.0, Culture=neutral, PublicKeyToken=null";
                    assemblyQualifiedName = Assembly.Load(new AssemblyName(@namespace)).FullName;
                }

                // The request type name is the command name with "Request" appended, for example
                // "A.B.GetData" becomes "A.B.GetDataRequest". Type.GetType returns null if that
                // type cannot be found.
                requestType = Type.GetType(CommandName + "Request, " + assemblyQualifiedName);
            }
            else
            {
                requestType = Type.GetType(requestQualifiedName);
            }

            // Generate the object from the type and set properties to other results
            object obj = Activator.CreateInstance(requestType);

            // the parameter list to be parsed
            string[] paramList = parameters.Split(new char[] { '^' });

            // Properties that resolve to null are skipped, so they keep the value the request
            // type's constructor gave them.
            foreach (PropertyInfo prop in requestType.GetProperties())
            {
                object propertyValue = GetPropertyValue(prop.Name, paramList, prop.PropertyType, values, patientSnapshot);

                if (propertyValue != null)
                {
                    prop.SetValue(obj, propertyValue, null);
                }
            }

            return obj;
        }

        /// <summary>
        /// Generates the method parameters for the given method.
        /// </summary>
        /// <param name="method">The method to generate parameters for.</param>
        /// <param name="parameters">The method parameters.</param>
        /// <param name="values">An array of object of event values to set.</param>
        /// <returns>An array of the generated method parameters.</returns>
        protected object[] GenerateMethodParameters(MethodInfo method, string parameters, object[] values)
        {
            // the parameter list to be parsed
            string[] paramList = parameters.Split(new char[] { '^' });
            // This overload always reads the current active patient, because it has no snapshot
            // parameter.
            ActivePatientSnapshot patientSnapshot = ActivePatientManager.Instance.GetSnapshot();

            List<object> result = new List<object>();

            foreach (ParameterInfo parameter in method.GetParameters())
            {
                // Unlike request properties, null is added here, so the array stays positionally
                // aligned with the method's parameters.
                result.Add(GetPropertyValue(parameter.Name, paramList, parameter.ParameterType, values,
                                            patientSnapshot));
            }

            return result.ToArray();
        }

        /// <summary>
        /// Gets the value of a given property.
        /// </summary>
        /// <param name="propertyName">The name of the property to get.</param>
        /// <param name="paramList">The parameter list.</param>
        /// <param name="propertyType">The type of the property to get.</param>
        /// <param name="values">An array of object of event values to set to properties.</param>
        /// <param name="patientSnapshot">The active patient snapshot.</param>
        /// <returns>The value of the given property.</returns>
        protected object GetPropertyValue(string propertyName, string[] paramList, Type propertyType, object[] values, ActivePatientSnapshot patientSnapshot)
        {
            string parameterValue = FindMatchingParameter(propertyName, paramList);
            // Special names are checked first, so they override both matching configuration
            // entries and patient info.
            object specialValue = SpecialInputParameters(propertyName, parameterValue, patientSnapshot);

            if (specialValue != null)
            {
                return specialValue;
            }

            if (parameterValue == null)
            {
                // Patient or initialization info is looked up only when the name is absent from
                // the list. An entry present with an empty value gives null instead.
                return GetPropertyValueHelper(propertyName, patientSnapshot);
            }

            try
            {
                if (String.IsNullOrEmpty(parameterValue.Trim()))
                {
                    return null;
                }
                if (parameterValue.StartsWith("{{") && parameterValue.EndsWith("}}"))
                {
                    // "{{2}}" refers to values[2]. An index that is not a number or is out of
                    // range falls through, and the trimmed text is then parsed as a literal.
                    parameterValue = parameterValue.Trim(new char[] { '{', '}' });

                    int index;
                    if (int.TryParse(parameterValue, out index) && index >= 0 && index < values.Length)
                    {
                        return values[index];
                    }
                }

                if (propertyType.Equals(typeof(String)))
                {
                    return parameterValue;
                }
                else if (propertyType.Equals(typeof(DateTime)))
                {
                    // RoundtripKind keeps a trailing "Z" as Utc and an offset as Local. Text with
                    // neither gives Unspecified.
                    return DateTime.Parse(parameterValue, CultureInfo.CurrentCulture, DateTimeStyles.RoundtripKind);
                }
                else if (propertyType.IsValueType)
                {
                    if (propertyType == typeof(bool))
                    {
                        bool x = false;

                        if (Boolean.TryParse(parameterValue, out x))
                        {
                            return x;
                        }

                        // Besides "true" and "false", "1" also maps to true. Any other text gives
                        // false rather than null.
                        if (parameterValue == "1")
                        {
                            return true;
                        }

                        return false;
                    }

                    if (propertyType.IsEnum)
                    {
                        return Enum.Parse(propertyType, parameterValue);
                    }

                    // For a nullable type, the conversion targets the underlying type. For
                    // example, int? with "5" gives a boxed 5.
                    return Convert.ChangeType(parameterValue, Nullable.GetUnderlyingType(propertyType) ?? propertyType);
                }
                else if (propertyType.IsArray)
                {
                    // Array items are separated by commas, for example "1,2,3" gives an int[] of
                    // length 3. If any single item fails to convert, the whole value becomes null.
                    string[] toParse = parameterValue.Split(new char[] { ',' });
                    Type baseType = propertyType.GetElementType();
                    Array arr = Array.CreateInstance(baseType, toParse.Length);

                    for (int i = 0; i < toParse.Length; i++)
                    {
                        arr.SetValue(Convert.ChangeType(toParse[i], baseType), i);
                    }

                    return arr;
                }
            }
            catch
            {
                // Just return null
                return null;
            }

            // Reference types other than string and arrays cannot be built from text, so they get
            // null.
            return null;
        }

        /// <summary>
        /// Gets the property value helper.
        /// <para>Given a string key value, replace it with the corresponding service layer element.</para>
        /// </summary>
        /// <param name="propertyName">The key to search for elements.</param>
        /// <param name="patientSnapshot">The active patient snapshot.</param>
        /// <returns>The property value for the given snapshot.</returns>
        protected object GetPropertyValueHelper(string propertyName, ActivePatientSnapshot patientSnapshot)
        {
            object retVal = ServiceLayer.Instance.GetInitializationInfoValue(propertyName);

            if (retVal != null)
            {
                return retVal;
            }

            return ServiceLayer.Instance.GetPatientInfoValue(propertyName, patientSnapshot);
        }

        /// <summary>
        /// Finds the key from the matching parameter.
        /// </summary>
        /// <param name="key">The key to search using.</param>
        /// <param name="list">The parameter list.</param>
        /// <returns>A string of the key matching value.</returns>
        protected string FindMatchingParameter(string key, string[] list)
        {
            foreach (string item in list)
            {
                // A prefix match on "key=" is used, so "Id=5" does not match the key "I". The
                // first match wins when a key repeats.
                if (item.StartsWith(key + "="))
                {
                    // Only the text after the first "=" is dropped, so the value itself may
                    // contain "=".
                    return item.Substring(key.Length + 1);
                }
            }
            return null;
        }

        /// <summary>
        /// Parses special behaviors.
        /// </summary>
        /// <param name="parameter">The parameter to parse.</param>
        /// <param name="value">The value to parse.</param>
        /// <param name="patientSnapshot">The active patient snapshot.</param>
        /// <returns>The results of the special input parameter.</returns>
        protected object SpecialInputParameters(string parameter, string value, ActivePatientSnapshot patientSnapshot)
        {
            switch (parameter)
            {
                case "INIParameters":
                    if (String.IsNullOrEmpty(value))
                    {
                        return null;
                    }

                    string[] arrRetVal = value.Split(new char[] { ';' });
                    string[] keyValueSplit = null;
                    int pos = 0;
                    string key = null;
                    string possibleValue = null;
                    object patientInfo = null;

                    for (int i = 0; i < arrRetVal.Length; i++)
                    {
                        // Each pass re-splits the original value and resolves every item, and
                        // element i of arrRetVal takes resolved item i.
                        keyValueSplit = value.Split(new char[] { ';' });

                        for (int j = 0; j < keyValueSplit.Length; j++)
                        {
                            pos = keyValueSplit[j].IndexOf(':');
                            // An item without ':', such as the empty item after a trailing ';', is
                            // kept as written.
                            if (pos < 0)
                            {
                                continue;
                            }
                            key = keyValueSplit[j].Substring(0, pos);
                            possibleValue = keyValueSplit[j].Substring(pos + 1);

                            // A value written as "<Name>" is replaced with the patient info for
                            // Name. A missing value leaves "key:" with nothing after it.
                            if (possibleValue.StartsWith("<") && possibleValue.EndsWith(">"))
                            {
                                patientInfo = ServiceLayer.Instance.GetPatientInfoValue(possibleValue.Substring(1, possibleValue.Length - 2), patientSnapshot);

                                keyValueSplit[j] = key + ":";
                                if (patientInfo != null)
                                {
                                    keyValueSplit[j] += patientInfo.ToString();
                                }
                                else
                                {
                                    keyValueSplit[j] += String.Empty;
                                }
                            }
                        }
                        arrRetVal[i] = keyValueSplit[i];
                    }

                    return arrRetVal;
                case "ComputerName":
                    try
                    {
                        // MachineName can throw InvalidOperationException, and the catch turns
                        // that failure into null.
                        return Environment.MachineName;
                    }
                    catch
                    {
                        return null;
                    }
            }

            return null;
        }
        #endregion Helper Methods
    }
}
