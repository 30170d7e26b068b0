using Epic.Release.Data;

namespace Epic.Release.Deployment
{
    /// <summary>
    /// A subset of the <see cref="SerializedBuilderBase"/> that gives up an important tidbit of type information to
    /// the System.Management.Automation layer when it attempts to instantiate it (Add-PackageToDeploy).
    /// </summary>
    public abstract class InstallablePackageBuilderBase : SerializedBuilderBase<IInstallable>
    {
    }


    /// <summary>
    /// A subset of the <see cref="SerializedBuilderBase"/> that gives up an important tidbit of type information to
    /// the System.Management.Automation layer when it attempts to instantiate it (Add-PackageToDeploy).
    /// </summary>
    public abstract class InstallablePackageBuilderBase<T> : SerializedBuilderBase<T, IInstallable> where T : SerializedBuilderSpecification
    {
    }
}
