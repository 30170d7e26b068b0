using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.Threading.Tasks;

[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[DebuggerStepThroughAttribute()]
public class ConnectivityServices2014Client : System.ServiceModel.ClientBase<IConnectivityServices2014>, IConnectivityServices2014 {
    
    public ConnectivityServices2014Client() {
    }
    
    public ConnectivityServices2014Client(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    public ConnectivityServices2014Client(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public ConnectivityServices2014Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public ConnectivityServices2014Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    public epicsystemscom.Interconnect._2014.Services.Connectivity.CacheCommTestResult GetConnectivityInformation() {
        return base.Channel.GetConnectivityInformation();
    }
    
    public System.Threading.Tasks.Task<epicsystemscom.Interconnect._2014.Services.Connectivity.CacheCommTestResult> GetConnectivityInformationAsync() {
        return base.Channel.GetConnectivityInformationAsync();
    }
}
