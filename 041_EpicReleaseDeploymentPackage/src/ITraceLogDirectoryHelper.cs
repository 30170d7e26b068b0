namespace Epic.Release.Deployment.Package {
    public interface ITraceLogDirectoryHelper {
        string FormatTraceLogDirectoryPath(string traceXDirectory, DeploymentPackage package);
    }
}
