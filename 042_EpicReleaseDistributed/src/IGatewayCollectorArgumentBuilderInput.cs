namespace Epic.Release.Distributed
{
    public interface IGatewayCollectorArgumentBuilderInput
    {
        string CertificateFilePath { get; set; }

        string CertificateKeyFilePath { get; set; }

        int Port { get; set; }

        int MemoryHardLimitMB { get; set; }
        
        string URL { get; set; }
    }
}
