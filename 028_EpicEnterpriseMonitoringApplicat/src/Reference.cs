namespace Epic.EnterpriseMonitoring.ApplicationLogic {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class HICheckServiceClient : System.ServiceModel.ClientBase<Epic.EnterpriseMonitoring.ApplicationLogic.IHICheckService>, Epic.EnterpriseMonitoring.ApplicationLogic.IHICheckService {
        
        public HICheckServiceClient() {
        }
        
        public HICheckServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public HICheckServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public HICheckServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public HICheckServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public Epic.EnterpriseMonitoring.ApplicationData.ResultFromCheck DoCheck(string mnemonic, Epic.EnterpriseMonitoring.ApplicationData.LevelOfDetail level) {
            return base.Channel.DoCheck(mnemonic, level);
        }
        
        public bool Ping() {
            return base.Channel.Ping();
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class QueueStatusServiceClient : System.ServiceModel.ClientBase<Epic.EnterpriseMonitoring.ApplicationLogic.IQueueStatusService>, Epic.EnterpriseMonitoring.ApplicationLogic.IQueueStatusService {
        
        public QueueStatusServiceClient() {
        }
        
        public QueueStatusServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public QueueStatusServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public QueueStatusServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public QueueStatusServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public bool GetQueueReadyFlag(int priority) {
            return base.Channel.GetQueueReadyFlag(priority);
        }
        
        public Epic.EnterpriseMonitoring.ApplicationData.QueueStatusMetrics GetQStatusMetrics() {
            return base.Channel.GetQStatusMetrics();
        }
        
        public Epic.EnterpriseMonitoring.ApplicationData.EntryList GetADFFilingStats(Epic.EnterpriseMonitoring.ApplicationData.LevelOfDetail level) {
            return base.Channel.GetADFFilingStats(level);
        }
    }
}
