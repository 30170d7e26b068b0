/*
 * Operation that replaces every WebLinkURL element in an XML config file with the encrypted form
 * of a URL. Execute loads the file at ConfigPath, sets each element's inner XML to the output of
 * BcaEncryptionHelper.EncryptURL, then saves back to the same path. Load, encryption and save
 * errors all reach the caller. The model requires a config path and turns a null URL into an empty
 * string.
 */
using System;
using System.Xml;
using DorroRio.Printing.Deployment.Configuration;
using Epic.Release.Diagnostics;

namespace DorroRio.Printing.Deployment.Action
{
    internal class UpdateBcaPcWebUrl : ObservableOperationBase
    {
        private readonly UpdateBcaPcWebUrlModel _model;

        public UpdateBcaPcWebUrl(UpdateBcaPcWebUrlModel model)
        {
            _model = model ?? throw new ArgumentNullException("model");
        }

        public override void Execute()
        {
            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.Load(_model.ConfigPath);
                XmlNodeList xmlNodes = xmlDocument.GetElementsByTagName("WebLinkURL");
                // Matches elements at any depth. If there are none, the document is still saved
                // back to ConfigPath.
                for (int i = 0; i < xmlNodes.Count; i++)
                {
                    if (xmlNodes[i] is XmlElement xmlElement)
                    {
                        // This sets InnerXml rather than InnerText, so the encrypted string is
                        // parsed as markup and must be well-formed.
                        xmlElement.InnerXml = BcaEncryptionHelper.EncryptURL(_model.UrlString ?? string.Empty);
                    }
                }
                xmlDocument.Save(_model.ConfigPath);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }

    public class UpdateBcaPcWebUrlFactory : ObservableOperationFactoryBase<UpdateBcaPcWebUrlModel>
    {
        protected override IObservableOperation Create(UpdateBcaPcWebUrlModel configuration)
        {
            return new UpdateBcaPcWebUrl(configuration);
        }
    }

    public class UpdateBcaPcWebUrlModel
    {
        public UpdateBcaPcWebUrlModel(string urlString, string configPath)
        {
            ConfigPath = configPath ?? throw new ArgumentNullException("configPath");
            UrlString = urlString ?? string.Empty;
        }

        public string ConfigPath { get; set; }

        public string UrlString { get; set; }
    }
}
