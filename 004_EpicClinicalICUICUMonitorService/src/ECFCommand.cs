/*
 * Reads an optional request name from command XML and hands execution to
 * ECFConnection.ExecuteCommand, either building the request object here from parameters and values
 * or taking a prebuilt one from ServiceExecutionArgs.
 */
using Epic.Clinical.ICU.ServiceObjects;
using System.Xml.Linq;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    /// <summary>
    /// Implementation of ServiceCommand to execute command via ECFConnection
    /// </summary>
    public class ECFCommand : ServiceCommand
    {
        /// <summary>
        /// Stays null unless the XML supplies a non-empty value.
        /// </summary>
        public string RequestQualifiedName { get; set; }

        public ECFCommand(XElement command) : base(command)
        {
            // Element returns null when the child is missing, so the null check is needed before
            // Value is read.
            if (command.Element("RequestQualifiedName") != null && !string.IsNullOrEmpty(command.Element("RequestQualifiedName").Value))
            {
                RequestQualifiedName = command.Element("RequestQualifiedName").Value;
            }
        }

        public ECFCommand(string idnt, string cmdName) : base(idnt, cmdName) { }

        /// <summary>
        ///Executes an command via ECFConnection
        /// </summary>
        public override object Execute(string parameters, object[] values, string screenIdentifier, string environment)
        {
            return ECFConnection.ExecuteCommand(this, GenerateRequestObject(parameters, values, RequestQualifiedName, null), screenIdentifier);
        }

        public override object Execute(ServiceExecutionArgs args)
        {
            // The request object comes ready-made from args, so RequestQualifiedName plays no part
            // on this path.
            return ECFConnection.ExecuteCommand(this, args.RequestObject, args.ScreenIdentifier);
        }
    }

}
