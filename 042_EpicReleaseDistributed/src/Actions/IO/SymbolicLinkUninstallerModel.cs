/*
 * Adds nothing to the base model; its copy constructor lets an existing base model be reused as
 * input to the uninstaller factory.
 */
namespace Epic.Release.Distributed.Actions.IO
{
    public class SymbolicLinkUninstallerModel : SymbolicLinkActionModelBase
    {
        public SymbolicLinkUninstallerModel(SymbolicLinkActionModelBase baseModel) : base(baseModel)
        {
        }

        public SymbolicLinkUninstallerModel()
        {
        }
    }
}
