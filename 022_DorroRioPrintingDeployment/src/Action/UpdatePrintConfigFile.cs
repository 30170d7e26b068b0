/*
 * Operation that applies a set of XML documents to print config files under one install path. For
 * each entry, the key selects an IPrintConfigFile from PrintConfigFileFactory. The document is
 * then passed to that file's Process method while the operation is subscribed to the file's
 * messages. An exception while processing one entry is reported as an error and logged at debug
 * level, and the loop moves on to the next entry.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DorroRio.Printing.Deployment.PrintConfigFile;
using Epic.Release.Diagnostics;

namespace DorroRio.Printing.Deployment.Action
{
    internal class UpdatePrintConfigFile : ObservableOperationBase
    {
        private readonly UpdatePrintConfigModel _model;

        public UpdatePrintConfigFile(UpdatePrintConfigModel model)
        {
            _model = model ?? throw new ArgumentNullException("model");
        }

        public override void Execute()
        {
            PrintConfigFileFactory confFileFactory = new PrintConfigFileFactory();
            foreach (KeyValuePair<string, XmlDocument> kvp in _model.ConfigurationData)
            {
                // This throw sits outside the per-entry catch, so it stops the loop. Earlier
                // entries stay applied and later entries are not processed.
                if(kvp.Value == null)
                {
                    throw new ArgumentNullException(nameof(kvp.Value));
                }

                IPrintConfigFile configFile = confFileFactory.Create(kvp.Key);
                try
                {
                    // The subscription is disposed after Process returns or throws, so the file's
                    // messages are forwarded only during that call.
                    using (base.SubscribeTo(configFile))
                    {
                        configFile.Process(_model.InstallPath, kvp.Value);
                    }
                }
                catch (Exception exception)
                {
                    OnError(new ErrorData(exception, string.Empty, ErrorDataType.ReturnValue));
                    OnDebug(exception);
                }

            }
        }
    }

    public class UpdatePrintConfigFileFactory : ObservableOperationFactoryBase<UpdatePrintConfigModel>
    {
        protected override IObservableOperation Create(UpdatePrintConfigModel configuration)
        {
            return new UpdatePrintConfigFile(configuration);
        }
    }

    public class UpdatePrintConfigModel
    {
        public UpdatePrintConfigModel(string installPath)
        {
            // The dictionary starts empty and is filled by callers before Execute.
            ConfigurationData = new Dictionary<string, XmlDocument>();
            InstallPath = installPath ?? throw new ArgumentNullException("installPath");
        }

        public IDictionary<string, XmlDocument> ConfigurationData { get; set; }

        public string InstallPath { get; set; }
    }
}
