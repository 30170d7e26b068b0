using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;

namespace DorroRio.Communication.Configuration
{
    /// <summary>
    /// Contains a logical environment configuration settings from an ECF config file.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class LogicalEnvironmentConfig
    {
        /// <summary>
        /// This is a backing field so the setter can copy each new value into every connection.
        /// </summary>
        private string _timeZone;

        /// <summary>
        /// Creates an empty <see cref="LogicalEnvironmentConfig"/> object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public LogicalEnvironmentConfig()
        {
            Enabled = true;
            ConnectionConfigurations = new Dictionary<string, EnvironmentConfig>();
        }

        /// <summary>
        /// Constructs a <see cref="LogicalEnvironmentConfig"/> object from the passed in configuration element.
        /// </summary>
        /// <param name="configNode">A configuration element containing an environment definition.</param>
        /// <param name="xmlNsMgr">The XmlNamespaceManager for xpath queries relative to the configuration element.</param>
        internal LogicalEnvironmentConfig(XmlNode configNode, XmlNamespaceManager xmlNsMgr)
        {
            if (configNode == null)
            {
                throw (new ArgumentNullException("configNode"));
            }

            Enabled = XmlHelper.GetBoolAttributeValue(configNode, "Enabled", true);
            // An empty Id leaves this environment out of EnvironmentConfiguration's lookup.
            Id = XmlHelper.GetAttributeValue(configNode, "Id", "");

            var nameNode = configNode.SelectSingleNode("ns:Name", xmlNsMgr);
            // Name is taken only when XmlHelper.HasChildNodes reports no child nodes; otherwise it
            // is empty.
            Name = nameNode != null && !XmlHelper.HasChildNodes(nameNode) ? nameNode.InnerText : "";

            var description = configNode.SelectSingleNode("ns:Description", xmlNsMgr);
            Description = description != null && !XmlHelper.HasChildNodes(description) ? description.InnerText : "";

            // This is read here but assigned last, after the connections exist, so the setter
            // copies it into each of them.
            var timeZone = configNode.SelectSingleNode("ns:TimeZone", xmlNsMgr);

            ConnectionConfigurations = new Dictionary<string, EnvironmentConfig>();

            //Read the connection nodes.
            EnvironmentConfig defaultConnection = null;
            var duplicatedDefaultConnection = false;

            var nodes = configNode.SelectNodes("ns:Connections[1]/ns:Connection", xmlNsMgr);
            foreach (XmlNode configElement in nodes)
            {
                var config = new EnvironmentConfig(configElement, xmlNsMgr, Id);
                // Disabled connections neither claim a functional type nor count as the default.
                if (config.Enabled)
                {
                    // A connection with no functional types is a candidate for the default
                    // "primary" entry.
                    if (config.FunctionalTypes.Count == 0)
                    {
                        //Store the first anonymous entry. Need to save this in case another entry exists with the specified functional type "primary".
                        //Lots of logic just to make this a little easier for end users to configure.
                        if (defaultConnection == null)
                        {
                            defaultConnection = config;
                        }
                        else
                        {
                            duplicatedDefaultConnection = true;
                        }
                    }
                    else
                    {
                        foreach (var functionalType in config.FunctionalTypes)
                        {
                            // Keys are lowercased. A repeated type disables the whole environment,
                            // but the first connection keeps the key. For example, two "Reporting"
                            // connections keep the first under "reporting" and set Enabled to
                            // false.
                            if (!ConnectionConfigurations.ContainsKey(functionalType.ToLower()))
                            {
                                ConnectionConfigurations.Add(functionalType.ToLower(), config);
                            }
                            else
                            {
                                Enabled = false; //Functional type already in use.
                            }
                        }
                    }
                }
            }

            //Add in default entry if needed.
            if (!ConnectionConfigurations.ContainsKey("primary") && defaultConnection != null)
            {
                // An anonymous connection becomes "primary" only when no explicit "primary"
                // exists. For example, one anonymous connection plus one marked "primary" leaves
                // the anonymous one unused and the environment enabled, while two anonymous
                // connections and no "primary" disable it.
                if (!duplicatedDefaultConnection) //Don't add it if multiple default nodes are configured.
                {
                    // "primary" is also added to the connection's own list, so its FunctionalTypes
                    // matches its key.
                    defaultConnection.FunctionalTypes.Add("primary");
                    ConnectionConfigurations.Add("primary", defaultConnection);
                }
                else
                {
                    Enabled = false;
                }
            }

            // This must run after the connections are added so the setter reaches them all.
            TimeZone = timeZone != null && !XmlHelper.HasChildNodes(timeZone) ? timeZone.InnerText : "";
        }

        /// <summary>
        /// Indicates whether the logical environment is enabled. This would be set to false if duplicate "primary" functional types are defined.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool Enabled { get; set; }

        /// <summary>
        /// The Name of the logical environment to use when configuring the client.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string Id { get; set; }

        /// <summary>
        /// Collection of potential environment configuration nodes that are specified for the given environment. Must be able to
        /// be retrieved based on the expected purpose of connection.
        /// </summary>
        /// <remarks>
        /// The expected use types for the environments read from a config file are converted to lowercase.
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Dictionary<string, EnvironmentConfig> ConnectionConfigurations { get; private set; }

        /// <summary>
        /// Add an environment.
        /// </summary>
        /// <param name="environment">The environment.</param>
        /// <remarks>
        /// This method makes it possible to add environments in code at runtime.
        /// </remarks>
        /// <returns>False if there are duplicate functional types in the environment.</returns>
        public bool AddEnvironment(EnvironmentConfig environment)
        {
            // Functional types are used as given here, whereas the file path lowercases them.
            // "primary" is added to the caller's list even if the call then returns false.
            var functionalTypes = environment.FunctionalTypes;
            if (functionalTypes.Count == 0)
            {
                functionalTypes.Add("primary");
            }

            // Every type is checked before any is added, so a rejected call leaves
            // ConnectionConfigurations unchanged.
            foreach (var functionalType in functionalTypes)
            {
                if (ConnectionConfigurations.ContainsKey(functionalType))
                {
                    return false;
                }
            }

            // The setter only updates connections already present, so a newly added one takes the
            // current value here.
            environment.TimeZone = TimeZone;
            foreach (var functionalType in functionalTypes)
            {
                ConnectionConfigurations.Add(functionalType, environment);
            }

            return true;
        }

        /// <summary>
        /// User friendly environment name.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string Name { get; set; }

        /// <summary>
        /// User friendly environment comment.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the time zone used by the server associated with this logical environment.
        /// </summary>
        /// <remarks>
        /// When setting this value it will attempt to resolve it if it is a registry key,
        /// and it will also apply the value to all ConnectionConfigurations.
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string TimeZone
        {
            get
            {
                return _timeZone;
            }

            set
            {
                // ConnectionConfigurations must already be assigned, which both constructors do
                // before any assignment here. Each connection receives the resolved value, not the
                // raw one.
                _timeZone = PathResolver.ResolveRegistryValue(value);

                foreach(var tmpEc in ConnectionConfigurations.Values) //set each of the embedded connections to the same timezone
                {
                    tmpEc.TimeZone = _timeZone;
                }
            }
        }
    }
}
