namespace DorroRio.Communication.Configuration
{
    using System;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// This class is used to specify a unique workstation identifier.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class WorkstationIdConfig
    {
        /// <summary>
        /// The default constructor for the <see cref="WorkstationIdConfig" /> does not add anything to the configuration xml.
        /// </summary>
        internal WorkstationIdConfig()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WorkstationIdConfig" /> class from a configuration node.
        /// </summary>
        /// <param name="configNode">
        /// The configNode.
        /// </param>
        /// <param name="xmlNsMgr">
        /// The xmlNsMgr.
        /// </param>
        internal WorkstationIdConfig(XmlNode configNode, XmlNamespaceManager xmlNsMgr)
        {
            // A missing node leaves Text and Id empty without calling UpdateCalculatedValue, so
            // nothing goes through PathResolver on this path.
            if (configNode == null)
            {
                _text = string.Empty;
                _useComputerName = false;
                _calculatedValue = string.Empty;

                return;
            }

            // When XmlHelper.HasChildNodes reports children, Text stays empty rather than taking
            // the node's InnerText.
            _text = XmlHelper.HasChildNodes(configNode) ? string.Empty : configNode.InnerText;
            // An absent attribute gives false. Both fields are set before UpdateCalculatedValue
            // runs, so the computed Id reflects Text and UseComputerName together.
            _useComputerName = XmlHelper.GetBoolAttributeValue(configNode, "UseComputerName", false);
            UpdateCalculatedValue();
        }

        /// <summary>
        /// Text value of the Workstation Id describing the workstation's purpose or location.
        /// If UseComputerName is set to true then the machine name will be used as the Workstation ID.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlText]
        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
                // Every setter recomputes Id, so Id only changes when Text or UseComputerName is
                // assigned.
                UpdateCalculatedValue();
            }
        }

        /// <summary>
        /// Determines whether the computer machine name should be used as the WorkstationId.
        /// If the UseComputerName attribute is not defined it will default to false.
        /// The machine name is the "NetBIOS" name of the computer as reported by the system,
        /// for example: MYCOMPUTER
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute]
        public bool UseComputerName
        {
            get
            {
                return _useComputerName;
            }
            set
            {
                _useComputerName = value;
                UpdateCalculatedValue();
            }
        }

        /// <summary>
        /// Retrieves the calculated value of the Workstation ID.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string Id
        {
            get
            {
                // This is the cached value from the last recompute, not a fresh read of the
                // machine name.
                return _calculatedValue;
            }
        }

        /// <summary>
        /// Returns Id as string.
        /// </summary>
        /// <param name="workstationId">
        /// The workstationId.
        /// </param>
        /// <returns>
        /// Returns Id as string.
        /// </returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static implicit operator string(WorkstationIdConfig workstationId)
        {
            // A null instance converts to an empty string, never to null.
            if (workstationId != null)
            {
                return workstationId.ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns Id as string.
        /// </summary>
        /// <returns>
        /// Returns Id as string.
        /// </returns>
        public override string ToString()
        {
            return Id;
        }

        /// <summary>
        /// This is a method to determine the result of the text and string condition.
        /// </summary>
        private void UpdateCalculatedValue()
        {
            // UseComputerName wins over Text. Text is kept, so clearing the flag brings the
            // text-based Id back.
            _calculatedValue = UseComputerName ? Environment.MachineName : Text;
            // The chosen value, machine name included, goes through
            // PathResolver.ResolveRegistryValue, so Id can differ from both raw inputs.
            _calculatedValue = PathResolver.ResolveRegistryValue(_calculatedValue);
        }

        /// <summary>
        /// Indicates whether to use computer name.
        /// </summary>
        private bool _useComputerName;

        /// <summary>
        /// The text.
        /// </summary>
        private string _text = string.Empty;

        /// <summary>
        /// CalculatedValue.
        /// </summary>
        private string _calculatedValue = string.Empty;
    }
}
