using System;
using System.Collections.Generic;
using System.Xml;
using Epic.Release.Diagnostics;

namespace Epic.Release.Deployment.Actions
{
    /// <summary>
    ///     The XML User Config deploy config.
    /// </summary>
    [Obsolete("Use implementation in Epic.Release.Distributed.Actions.IO.  This will eventually be deprecated once all customers are on Kuiper February 2020 or higher.")]
    internal class SetXml : ObservableOperationBase
    {
        /// <summary>
        ///     The model.
        /// </summary>
        private readonly SetXmlModel _model;

        /// <summary>
        ///     Initializes a new instance of the <see cref="SetXml" /> class.
        /// </summary>
        /// <param name="model">
        ///     The model.
        /// </param>
        public SetXml(SetXmlModel model) => _model = model ?? throw new ArgumentNullException(nameof(model));

        /// <summary>
        ///     Execute the operation.
        /// </summary>
        public override void Execute()
        {
            foreach (KeyValuePair<string, XmlDocument> kvp in _model.XmlConfiguration)
            {
                // The try is per file, so one failed save is reported and the loop still goes on
                // to the remaining paths.
                try
                {
                    OnVerbose($"Saving XML file to {kvp.Key}");
                    // The key is the target file path. Save writes the whole document there,
                    // replacing any existing file.
                    kvp.Value.Save(kvp.Key);
                    OnVerbose($"The configuration file deployed to {kvp.Key} successfully.");
                }
                catch (Exception generalException)
                {
                    OnError(new ErrorData(generalException, string.Empty, ErrorDataType.NonContinuableException, kvp));
                }
            }
        }
    }
}
