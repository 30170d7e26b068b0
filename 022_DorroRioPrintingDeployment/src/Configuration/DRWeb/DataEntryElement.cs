/*
 * Describes the data-entry block: a directories element whose Save and Transactions paths derive
 * from Base, server and ADT sub-elements, a list of required items, a file timeout and a locking
 * string. The constructor creates every sub-object and an empty list, so missing elements leave
 * defaults, not nulls.
 */
namespace DorroRio.Printing.Deployment.Configuration.DRWeb
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization;

    [Serializable]
    public class DataDirectoriesElement
    {
        public DataDirectoriesElement()
        {
        }

        [XmlElement("Base")]
        public string Base { get; set; }

        [XmlElement("Save")]
        public string Save
        {
            // Save is always built from Base: "D:\Data" gives "D:\Data\ToFile". Base is null until
            // set, and Save is null until then too.
            get { return Base == null ? null : Path.Combine(Base, "ToFile"); }
            set { }
        }

        [XmlElement("Backup")]
        public string Backup { get; set; }

        [XmlElement("Transactions")]
        public string Transactons
        {
            get { return Base == null ? null : Path.Combine(Base, "Transactions"); }
            // Transactons follows Base in the same way. Both empty setters discard values read
            // from XML, but they keep the properties writable, so XmlSerializer still emits them.
            set { }
        }
    }

    public class DataEntryElement
    {
        public DataEntryElement()
        {
            this.Directories = new DataDirectoriesElement();
            this.ToServer = new ToServerElement();
            this.ADT = new ADTElement();
            this.RequiredItems = new List<BcaWebRequiredItem>();
        }

        [XmlElement("Directories")]
        public DataDirectoriesElement Directories { get; set; }

        [XmlElement("ToServer")]
        public ToServerElement ToServer { get; set; }

        [XmlElement("ADT")]
        public ADTElement ADT { get; set; }

        [XmlArray("RequiredItems")]
        [XmlArrayItem("Item", typeof(BcaWebRequiredItem), IsNullable = false)]
        public List<BcaWebRequiredItem> RequiredItems { get; set; }
        [XmlElement("FileTimeout")]
        public int FileTimeout { get; set; }

        [XmlElement("MultiServerLocking")]
        public string MultiServerLocking { get; set; }
    }
}
