/*
 * Writes an object graph as XML, with each value's data going into the element the caller has
 * already opened. The three public Serialize overloads lead into SerializeObject. It writes a Type
 * attribute, then either text for simple values or, once the ObjectTracker accepts the object, a
 * Properties block read by reflection and at most one IDictionary, IList or IEnumerable block.
 * These helpers call SerializeObject again for each property value or item, handing the tracker a
 * path fragment. One tracker is shared across the whole walk, and every successful TryPush is
 * paired with a Pop in a finally block.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;

namespace DorroRio.Serialization
{
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static class GenericXmlSerializer
    {
        #region Serialize
        /// <summary>
        /// Wraps the graph in a root Object element, so the Type, RefId or Null attributes written
        /// by SerializeObject land on that element. Passing null as the encoding makes
        /// XmlTextWriter write UTF-8.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static void Serialize(Stream stream, object o)
        {
            if (stream == null) throw new ArgumentNullException("stream");

            const Formatting formatting = Formatting.Indented;
            const int indentation = 2;

            using (var xmlWriter = new XmlTextWriter(stream, null) { Formatting = formatting, Indentation = indentation })
            {
                xmlWriter.WriteStartElement("Object");
                Serialize(xmlWriter, o);
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// Same output shape as the Stream overload, but the encoding is left to the TextWriter.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static void Serialize(TextWriter textWriter, object o)
        {
            if (textWriter == null) throw new ArgumentNullException("textWriter");

            const Formatting formatting = Formatting.Indented;
            const int indentation = 2;

            using (var xmlWriter = new XmlTextWriter(textWriter) { Formatting = formatting, Indentation = indentation })
            {
                xmlWriter.WriteStartElement("Object");
                Serialize(xmlWriter, o);
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// Expects the caller to have an element open, since SerializeObject's first act is to
        /// write an attribute. Starts a fresh ObjectTracker with an empty path fragment for the
        /// root. Any exception that escapes the recursive walk is wrapped in
        /// InvalidOperationException, and whatever output was already written stays in the writer.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static void Serialize(XmlWriter xmlWriter, object o)
        {
            if (xmlWriter == null) throw new ArgumentNullException("xmlWriter");

            try
            {
                SerializeObject(o, string.Empty, new ObjectTracker(), xmlWriter);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Error serializing object.", ex);
            }
        }

        /// <summary>
        /// Match callback for SanitizeXmlString; EncodeName turns a character it cannot put in a
        /// name into _xHHHH_ form, e.g. U+0001 becomes "_x0001_".
        /// </summary>
        private static string ConvertInvalidXmlChars(Match m)
        {
            return XmlConvert.EncodeName(m.ToString());
        }

        // See http://stackoverflow.com/questions/1616777/escape-invalid-xml-characters-in-c-sharp
        private static string SanitizeXmlString(string xmlString)
        {
            // The character class lists what XML 1.0 allows (tab, LF, CR, and the listed ranges),
            // so each match is a character that could not appear in text content as is.
            var regex = new Regex("[^\\x09\\x0A\\x0D\\x20-\\uD7FF\\uE000-\\uFFFD]");
            return regex.Replace(xmlString, new MatchEvaluator(ConvertInvalidXmlChars));
        }

        private static void SerializeObject(object value, string pathFragment, ObjectTracker tracker, XmlWriter writer)
        {
            // A null value gets a Null attribute and no Type, so the element stays empty.
            if (value == null)
            {
                writer.WriteAttributeString("Null", "true");
                return;
            }

            Type valueType = value.GetType();
            
            // Written before any content, because XmlWriter accepts attributes only while the
            // element's start tag is still open.
            writer.WriteAttributeString("Type", GetShortTypeName(valueType));

            // Simple values become element text via ToString, so numbers and DateTime follow the
            // current culture's formatting. They return before the tracker is consulted, so
            // repeated strings are written in full and never get a RefId.
            if (valueType.IsPrimitive || valueType.IsEnum || (valueType == typeof(string)) || (valueType == typeof(decimal)) || (valueType == typeof(DateTime)))
            {
                writer.WriteString(SanitizeXmlString(value.ToString()));
                return;
            }

            // Type objects are written as their short name and, like simple values, are not
            // tracked.
            if (typeof(Type).IsAssignableFrom(valueType))
            {
                writer.WriteValue(GetShortTypeName((Type)value));
                return;
            }

            string refPath;
            int refId;
            bool circularReference;
            // When TryPush returns false the object is not expanded: only the reference attributes
            // the tracker reported are written, plus CircRef when it flags the reference as
            // circular. No Pop is needed on this path because nothing was pushed.
            if (!tracker.TryPush(value, pathFragment, out refPath, out refId, out circularReference))
            {
                writer.WriteAttributeString("RefPath", refPath);
                writer.WriteAttributeString("RefId", refId.ToString());

                if (circularReference)
                {
                    writer.WriteAttributeString("CircRef", "true");
                }

                return;
            }

            try
            {
                // Must precede the Properties and collection elements written below, since
                // attributes cannot follow child content.
                writer.WriteAttributeString("RefId", refId.ToString());

                var valueDict = value as IDictionary;
                var valueList = value as IList;
                var valueEnum = value as IEnumerable;
                
                // Properties are always written first. For collections, the members their
                // interface declares are filtered out there, and the contents are written
                // afterward.
                SerializeObjectProperties(value, valueType, valueDict, valueList, valueEnum, tracker, writer);

                // only do one.  The main reason is we want to keep the indexes of an Array in check,
                // so we won't have things like:
                // [(dict1)(dict2)(dict3)0] = 0
                // [(dict1)(dict2)0] = 1
                // [(dict1)1] = 2
                // [5] = 3
                // [6] = 4
                if (valueDict != null)
                {
                    SerializeObjectAsDictionary(valueDict, tracker, writer);
                }
                else if (valueList != null)
                {
                    SerializeObjectAsList(valueList, tracker, writer);
                }
                else if (valueEnum != null)
                {
                    SerializeObjectAsEnumerable(valueEnum, tracker, writer);
                }                    
            }
            finally
            {
                // Runs even when writing throws, so the tracker's state matches the recursion
                // depth for siblings processed later.
                tracker.Pop(value);
            }
        }

        /// <summary>
        /// Emits one Property element per readable, non-indexed, non-ignored property, each
        /// wrapping a recursive SerializeObject with a ".Name" path fragment.
        /// </summary>
        private static void SerializeObjectProperties(object value, Type valueType, IDictionary valueDict, IList valueList, IEnumerable valueEnum, ObjectTracker tracker, XmlWriter writer)
        {
            bool wroteStart = false;
            
            // print out the object properties
            try
            {
                // NonPublic includes private getters on the value's own type.
                PropertyInfo[] props = valueType.GetProperties(
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);

                foreach (PropertyInfo property in props)
                {
                    if (property.CanRead)
                    {
                        // Skip index parameters
                        ParameterInfo[] indexParams = property.GetIndexParameters();
                        // Indexers are skipped because Invoke is called with no arguments below.
                        if (indexParams != null && indexParams.Length > 0)
                        {
                            continue;
                        }

                        // Passing true returns non-public getters as well.
                        MethodInfo propertyGetMethod = property.GetGetMethod(true);
                        if (propertyGetMethod == null)
                        {
                            continue;
                        }
                        
                        // skip where the collection type itself defines a property of the same name
                        if ((valueDict != null) && (typeof(IDictionary).GetProperty(property.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy) != null))
                        {
                            continue;
                        }
                        else if ((valueList != null) && (typeof(IList).GetProperty(property.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy) != null))
                        {
                            continue;
                        }
                        else if ((valueEnum != null) && (typeof(IEnumerable).GetProperty(property.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy) != null))
                        {
                            continue;
                        }

                        // skip properties with the xmlIgnore attribute
                        if (property.GetCustomAttribute<XmlIgnoreAttribute>() != null)
                        {
                            continue;
                        }

                        // The Properties element is opened lazily, so a type with no qualifying
                        // properties produces no empty Properties element.
                        if (!wroteStart)
                        {
                            wroteStart = true;
                            writer.WriteStartElement("Properties");
                        }

                        writer.WriteStartElement("Property");
                        
                        try
                        {
                            string name = property.Name;

                            writer.WriteAttributeString("Name", name);

                            object propertyValue = null;
                            
                            // If the getter throws, the catch below records the exception on this
                            // Property and the loop moves on to the next property.
                            propertyValue = propertyGetMethod.Invoke(value, null);

                            // skip properties that return the object itself
                            if (propertyValue == (object)value)
                            {
                                continue;
                            }

                            SerializeObject(propertyValue, string.Format(".{0}", name), tracker, writer);
                        }
                        catch (Exception ex)
                        {
                            writer.WriteAttributeString("Exception", ex.ToString());
                        }
                        finally
                        {
                            writer.WriteEndElement();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the per-property try, such as in GetProperties itself.
                writer.WriteAttributeString("Exception", ex.ToString());
            }
            finally
            {
                // Closes Properties only if it was opened, keeping start and end elements
                // balanced.
                if (wroteStart)
                {
                    writer.WriteEndElement();
                }
            }
        }

        /// <summary>
        /// Builds a readable generic name recursively. For example, List&lt;int&gt; gives
        /// "System.Collections.Generic.List`1&lt;System.Int32&gt;", and Dictionary&lt;string,
        /// List&lt;int&gt;&gt; nests the same form inside its angle brackets, separated by a comma.
        /// </summary>
        private static string GetShortTypeName(Type type)
        {
            if (!type.IsGenericType)
            {
                return type.FullName;
            }

            // The definition's FullName carries the backtick arity, such as `1, but no argument
            // list.
            string genericName = type.GetGenericTypeDefinition().FullName;

            Type[] genericTypes = type.GetGenericArguments();
            if (genericTypes == null || genericTypes.Length == 0)
            {
                return string.Format("{0}<>", genericName);
            }
            else
            {
                string[] innerTypes = new string[genericTypes.Length];
                for (int i = 0; i < genericTypes.Length; i++)
                {
                    innerTypes[i] = GetShortTypeName(genericTypes[i]);
                }

                return string.Format("{0}<{1}>", genericName, string.Join(",", innerTypes));
            }
        }
        
        private static void SerializeObjectAsDictionary(IDictionary value, ObjectTracker tracker, XmlWriter writer)
        {
            writer.WriteStartElement("IDictionary");

            try
            {
                // Count is written up front as an attribute because the Item children follow.
                writer.WriteAttributeString("Count", value.Count.ToString());

                foreach (DictionaryEntry entry in value)
                {
                    writer.WriteStartElement("Item");
                    try
                    {
                        // The key's ToString serves both as the Key attribute and in the "[key]"
                        // path fragment. Two keys with the same text therefore yield identical
                        // fragments.
                        string key = entry.Key.ToString();
                        writer.WriteAttributeString("Key", key);

                        SerializeObject(entry.Value, string.Format("[{0}]", key), tracker, writer);
                    }
                    catch (Exception ex)
                    {
                        // A failing entry is recorded on its own Item, and enumeration continues
                        // with the next entry.
                        writer.WriteAttributeString("Exception", ex.ToString());
                    }
                    finally
                    {
                        writer.WriteEndElement();
                    }
                }
            }
            catch (Exception ex)
            {
                writer.WriteAttributeString("Exception", ex.ToString());
            }
            finally
            {
                writer.WriteEndElement();
            }
        }

        private static void SerializeObjectAsList(IList value, ObjectTracker tracker, XmlWriter writer)
        {
            writer.WriteStartElement("IList");

            try
            {
                writer.WriteAttributeString("Count", value.Count.ToString());

                // Items are read by index from 0 to Count minus 1. Count is read again on every
                // pass, and each item gets an Index attribute and a "[i]" fragment.
                for (int i = 0; i < value.Count; i += 1)
                {
                    writer.WriteStartElement("Item");
                    try
                    {
                        string index = i.ToString();
                        writer.WriteAttributeString("Index", index);

                        SerializeObject(value[i], string.Format("[{0}]", index), tracker, writer);
                    }
                    catch (Exception ex)
                    {
                        writer.WriteAttributeString("Exception", ex.ToString());
                    }
                    finally
                    {
                        writer.WriteEndElement();
                    }
                }
            }
            catch (Exception ex)
            {
                writer.WriteAttributeString("Exception", ex.ToString());
            }
            finally
            {
                writer.WriteEndElement();
            }
        }

        private static void SerializeObjectAsEnumerable(IEnumerable value, ObjectTracker tracker, XmlWriter writer)
        {
            // No Count attribute is written here, since a plain IEnumerable is walked once and its
            // length is not known in advance.
            writer.WriteStartElement("IEnumerable");
            try
            {
                int index = 0;

                foreach (object item in value)
                {
                    writer.WriteStartElement("Item");
                    try
                    {
                        // Round brackets keep these positions apart from the list and dictionary
                        // fragments. For example, the third item yields "(2)".
                        SerializeObject(item, string.Format("({0})", index), tracker, writer);
                    }
                    catch (Exception ex)
                    {
                        writer.WriteAttributeString("Exception", ex.ToString());
                    }
                    finally
                    {
                        writer.WriteEndElement();
                    }

                    // Runs after the finally, so an item that threw still takes up its position
                    // number.
                    index++;
                }
            }
            catch (Exception ex)
            {
                writer.WriteAttributeString("Exception", ex.ToString());
            }
            finally
            {
                writer.WriteEndElement();
            }
        }
        #endregion Serialize
    }
}
