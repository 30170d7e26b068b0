using System;
using System.Security;
using Epic.Release.Diagnostics;

namespace Epic.Release.Deployment.Actions
{
    /// <summary>
    /// Sets the XML configuration of the XML documents
    /// </summary>
    [Obsolete("Use implementation in Epic.Release.Distributed.Actions.IO.  " +
              "This will eventually be deprecated once " +
              "all customers are " +
              "on Kuiper February 2020 or higher.")]
    class SetXml : ObservableOperationBase
    {
        /// <summary>
        /// The model
        /// </summary>
        private readonly SetXmlModel _model;

        /// <summary>
        /// Initializes a new instance of the <see cref="SetXml"/> class.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <exception cref="ArgumentNullException"><paramref name="model"/> is <see langword="null"/>.</exception>
        public SetXml(SetXmlModel model)
        {
            // A null model is rejected at construction so Execute never has to check it.
            _model = model ?? throw new ArgumentNullException(nameof(model));
        }

        /// <inheritdoc/>
        public override void Execute()
        {
            // A null XmlConfiguration throws here, since the constructor checks only the model
            // itself.
            foreach (var input in _model.XmlConfiguration)
            {
                try
                {
                    OnVerbose("Saving XML file to " + input.Key);
                    // Each entry's key is the destination path and its value is the document
                    // written there; an existing file at that path is overwritten.
                    input.Value.Save(input.Key);
                    OnVerbose("The configuration file deployed to " + input.Key + " successfully.");
                }
                catch (Exception ex)
                {
                    // A failure is reported and the loop moves on, so one bad path never stops the
                    // remaining files from being saved; the error carries the whole key/value
                    // entry.
                    OnError(new ErrorData(ex, string.Empty, ErrorDataType.MissingFile, input));
                }
            }
        }
    }

    /// <inheritdoc/>
    public class SetXmlFactory : ObservableOperationFactoryBase<SetXmlModel>
    {
        /// <inheritdoc/>
        protected override IObservableOperation Create(SetXmlModel configuration)
        {
            return new SetXml(configuration);
        }
    }
}
