/*
 * Turns a SetXmlModel into a SetXml operation that saves each configured XML document to its
 * resolved path.
 */
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.IO;

namespace Epic.Release.Distributed.Actions.IO
{
    public class SetXmlFactory : ObservableOperationFactoryBase<SetXmlModel>
    {
        protected override IObservableOperation Create(SetXmlModel configuration)
        {
            // A null configuration is passed through unchecked, so the SetXml constructor is the
            // one that throws ArgumentNullException.
            return new SetXml(configuration);
        }
    }
}
