using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring.ApplicationLogic {
[ServiceContractAttribute(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services", ConfigurationName = "IQueueStatusService")]
[GeneratedCode("System.ServiceModel", "3.0.0.0")]
public interface IQueueStatusService
{
  [OperationContractAttribute(Action = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IQueueStatusService/GetQueueReadyFlag", ReplyAction = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IQueueStatusService/GetQueueReadyFlagResponse")]
  bool GetQueueReadyFlag(int priority);

  [OperationContractAttribute(Action = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IQueueStatusService/GetQStatusMetrics", ReplyAction = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IQueueStatusService/GetQStatusMetricsResponse")]
  QueueStatusMetrics GetQStatusMetrics();

  [OperationContractAttribute(Action = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IQueueStatusService/GetADFFilingStats", ReplyAction = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IQueueStatusService/GetADFFilingStatsResponse")]
  EntryList GetADFFilingStats(LevelOfDetail level);
}
}
