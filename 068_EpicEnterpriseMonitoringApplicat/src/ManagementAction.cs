/*
 * Describes management actions as XML-serializable records and groups them in a
 * ManagementActionSet whose list is looked up by mnemonic. The nested Mnemonics constants supply
 * the keys for that lookup, and ToString turns the whole set into UTF-8 XML text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Xml;
using System.IO;

namespace Epic.EnterpriseMonitoring.ApplicationData
{
    [Serializable]
    public class ManagementAction
    {
        [XmlAttribute("id")]
        public int ID;

        [XmlAttribute("mnemonic")]
        public string Mnemonic = "";

        /// <summary>
        /// Serialized under the attribute name aduit, which readers of this XML must match exactly.
        /// </summary>
        [XmlAttribute("aduit")]
        public bool Audit;

        /// <summary>
        /// Written as the enum member name, not its number.
        /// </summary>
        [XmlAttribute("resTypeID")]
        public ResourceTypes ResourceType;

        /// <summary>
        /// Left null by default, in which case XmlSerializer omits the attribute.
        /// </summary>
        [XmlAttribute("minimumVersion")]
        public string MinimumVersion;

        [XmlAttribute("code")]
        public string Code = "";

        [XmlAttribute("area")]
        public string Area = "";
    }


    [Serializable]
    [XmlRoot("ManagementActionSet", Namespace = "urn:epicsystems-com:EnterpriseMonitoring.2007-04.Services")]
    public class ManagementActionSet
    {
        [XmlArray("ActionList"), XmlArrayItem("Action", typeof(ManagementAction))]
        public List<ManagementAction> Actions = new List<ManagementAction>();

        /// <summary>
        /// Returns the first action whose mnemonic equals the argument exactly, case included, or
        /// null when none does, so callers must check before use.
        /// </summary>
        public ManagementAction GetActionByMnemonic(string mnemonic)
        {
            return Actions.Find(act => act.Mnemonic.Equals(mnemonic));
        }

        public override string ToString()
        {
            XmlSerializer doc = new XmlSerializer(typeof(ManagementActionSet));
            MemoryStream sw = new MemoryStream();
            doc.Serialize(sw, this);
            UTF8Encoding enconding = new UTF8Encoding();
            return enconding.GetString(sw.ToArray());
        }

        /// <summary>
        /// Values here are compared verbatim by GetActionByMnemonic, so a change in spelling or
        /// case stops lookups of the matching action.
        /// </summary>
        public static class Mnemonics
        {
            public const string RefreshInterfaceStatus = "EDI-RefreshIntfStat";
            public const string DoSPHICheck = "EMT-DoSPHICheck";
            public const string EMTPing = "EMT-Ping";

            public const string IntegChkReCheck = "IntegChk-ReCheck";

            public const string AlertDefEdit = "AlertDefEdit";
            public const string RoleEdit = "RoleEdit";
            public const string UserEdit = "UserEdit";
            public const string ResourceEdit = "ResourceEdit";
            public const string AttributeEdit = "AttributeEdit";
            public const string RecipientGroupEdit = "RecipientGroupEdit";
            public const string TimeslotEdit = "TimeslotEdit";
            public const string DataPurgingEdit = "DataPurgingEdit";
            public const string SNMPEdit = "SNMPEdit";
            public const string ResolveAlert = "ResolveAlert";
            public const string SnoozeAlert = "SnoozeAlert";
            public const string DashboardTabsEdit = "DashboardTabsEdit";
            public const string ServiceHealthEdit = "ServiceHealthEdit";
        }
    }
}
