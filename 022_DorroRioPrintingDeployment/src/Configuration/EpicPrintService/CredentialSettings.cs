/*
 * Describes associations between credentials and environments for XML serialization. Each
 * EmpCredential becomes one Web element with id, environmentId and environmentName attributes, and
 * EmpCredentialSettings holds these elements inside an EmpCredentialAssociations wrapper element.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DorroRio.Printing.Deployment.Configuration.EpicPrintService
{
    [Serializable]
    public class EmpCredential
    {
        public EmpCredential()
        {
        }

        public EmpCredential(int id, int environmentId, string environmentName)
        {
            Id = id;
            EnvironmentId = environmentId;
            EnvironmentName = environmentName;
        }

        [XmlAttribute("id")]
        public int Id { get; set; }

        [XmlAttribute("environmentId")]
        public int EnvironmentId { get; set; }

        [XmlAttribute("environmentName")]
        public string EnvironmentName { get; set; }
    }

    [Serializable]
    public class EmpCredentialSettings
    {
        public EmpCredentialSettings()
        {
            // Starting with an empty list means a newly constructed settings object never exposes
            // a null collection, even before any associations are added.
            EmpCredentialAssociations = new List<EmpCredential>();
        }

        [XmlArray(nameof(EmpCredentialAssociations))]
        [XmlArrayItem("Web", typeof(EmpCredential))]
        public List<EmpCredential> EmpCredentialAssociations { get; set; }
    }
}
