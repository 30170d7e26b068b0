using System;
using System.Configuration;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;

namespace Epic.EnterpriseMonitoring.ApplicationData
{
    /// <summary>
    /// Constants related to AD application configuration.
    /// </summary>
    public static class ConfigurationConstants
    {
        /// <summary>The local computer to manage a local system service.</summary>
        public const string LocalSystem = "LocalSystem";

        /// <summary>The default Web site.</summary>
        public const string WebSite = "Default Web Site";

        /// <summary>The Web site port.</summary>
        public const int WebSitePort = 80;

        /// <summary>The virtual directory path.</summary>
        public const string WebSiteVirtualDirectory = "/SystemPulse";

        /// <summary>The page that SP's RoleAdmin utility needs to access on the web site.</summary>
        public const string RoleAdminPage = "/Roles.aspx";

        /// <summary>TaskScheduler Windows service name.</summary>
        public const string TaskSchedulerServiceName = "EpicSystemPulseTaskScheduler";

        /// <summary>DataFiler Windows service name.</summary>
        public const string AsyncDataFilerServiceName = "EpicSystemPulseAsyncDataFiler";

        /// <summary>
        /// Windows service name for WindowsDataProvider installed as a service.
        /// </summary>
        public const string WindowsDataProviderServiceName = "EpicWindowsDataProvider";

        /// <summary>The SqlSchema file that creates our DB.</summary>
        public const string SqlSchemaFileName = "InstallSchema.1.0.0.sql";

        /// <summary>The Post DB install script file.</summary>
        public const string PostDbInstallScriptFileName = "PostInstallScript.sql";

        /// <summary>The release records dataset file.</summary>
        public const string ReleaseRecordsDatasetFileName = "ReleasedRecords.1.0.0.xml";

        /// <summary>The schema namespace for the release records.</summary>
        public const string ReleaseRecordsSchemaNamespace =
            "urn:fenvelia-com:EnterpriseMonitoring.2007-04.StaticRecords.xsd";

        /// <summary>
        /// The relative path to SQL script folder from the location of the config
        /// file that contains the "SqlScriptFolderRelativePath" app setting.
        /// </summary>
        public const string SqlScriptFolderRelativePath = @".\";

        /// <summary>The relative path to the TaskScheduler Windows service EXE.</summary>
        public const string TaskSchedulerExeRelativePath = @"..\TaskScheduler\TaskScheduler.exe";

        /// <summary>The relative path to the AsyncDataFiler Windows service EXE.</summary>
        public const string AsyncDataFilerExeRelativePath = @"..\AsyncDataFiler\AsyncDataFiler.exe";

        /// <summary>The relative path to the WindowsDataProvider Windows service EXE.</summary>
        public const string WindowsDataProviderExeRelativePath =
            @"..\WindowsDataProvider\WindowsDataProvider.exe";

        /// <summary>The relative path to the WindowsDataProvider Config Editor EXE.</summary>
        public const string WdpConfigEditorExeRelativePath =
            @"..\WindowsDataProvider\SystemPulseConfigEditor.exe";

        /// <summary>The SP Configuration Editor EXE.</summary>
        public const string ConfigurationEditorExeRelativePath =
            @"..\ConfigurationEditor\SystemPulseConfigurationEditor.exe";

        /// <summary>The SQL connection string name.</summary>
        public const string SqlConnectionStringName = "EMT-SQLDB";

        /// <summary>The Operational DB connection string name.</summary>
        public const string OperationalDBConnectionStringName = "OperationalDB";

        /// <summary>The DB command timeout setting.</summary>
        public const string DbCommandTimeoutSetting = "DbCommandTimeout";

        /// <summary>The API DB command timeout setting.</summary>
        public const string ApiDbCommandTimeoutSetting = "ApiDbCommandTimeout";

        /// <summary>The API Command call timeout setting.</summary>
        public const string ApiWebCallTimeoutSetting = "ApiWebCallTimeout";

        /// <summary>The default value of the timeout setting</summary>
        public const int DbCommandTimeoutDefaultSetting = 120;

        /// <summary>The DB upgrade command timeout setting.</summary>
        public const string DbUpgradeCommandTimeoutSetting = "DbUpgradeCommandTimeout";

        /// <summary>
        /// DB command timeout setting for deleting resource and all of its data.
        /// </summary>
        public const string DeleteResourceDbCommandTimeoutSetting = "DeleteResource-DbCommandTimeout";

        /// <summary>The DB update batch size setting.</summary>
        public const string DbUpdateBatchSizeSetting = "DbUpdateBatchSize";

        /// <summary>The DAC cache check interval setting.</summary>
        public const string DacCacheCheckIntervalSetting = "DAC-CacheCheckInterval(Seconds)";

        /// <summary>The active directory provider name</summary>
        public const string ActiveDirectoryProviderName = "AspNetActiveDirectoryMembershipProvider";

        /// <summary>The active directory connection string name</summary>
        public const string ActiveDirectoryConnectionStringName = "AspNetActiveDirectoryConnectionString";

        /// <summary>
        /// Name of the SQL membership provider. Lookups by name must match the provider entry in
        /// the membership section exactly, so renaming this breaks them.
        /// </summary>
        public const string SqlMembershipProviderName = "AspNetSqlMembershipProvider";

        /// <summary>The email address regular expression setting.</summary>
        public const string EmailAddressRegexSetting = "EmailAddressRegex";

        public const string EmailRegexFallback =
            @"^([\w!#$%'*+/=?^`{|}~\-&]+\.)*[\w!#$%'*+/=?^`{|}~\-&]+@([\w]+[\.\-])*[\w]+\.[A-Za-z]{2,}$";

        /// <summary>
        /// SystemPulse Paused Setting. When this is on, installer uses special CSS for site banner.
        /// </summary>
        public const string SystemPulsePausedSetting = "SystemPulsePaused";

        /// <summary>
        /// Timeout setting for acquiring thread lock for diagnostic check execution.
        /// </summary>
        public const string DiagnosticCheckExecutionLockTimeoutSetting = "DiagnosticCheckExecutionLockTimeout";

        /// <summary>DataFiler alert email message subject setting.</summary>
        public const string DataFilerAlertEmailSubjectSetting = "DataFiler-AlertEmailMsgSubject";

        /// <summary>DataFiler alert email message body setting.</summary>
        public const string DataFilerAlertEmailBodySetting = "DataFiler-AlertEmailMsgBody";

        /// <summary>DataFiler alert page message subject setting.</summary>
        public const string DataFilerAlertPageSubjectSetting = "DataFiler-AlertPagerMsgSubject";

        /// <summary>DataFiler alert page message body setting.</summary>
        public const string DataFilerAlertPageBodySetting = "DataFiler-AlertPagerMsgBody";

        /// <summary>LogAlert Service alert email message subject setting.</summary>
        public const string LogAlertAlertEmailSubjectSetting = "LogAlert-AlertEmailMsgSubject";

        /// <summary>LogAlert Service alert email message body setting.</summary>
        public const string LogAlertAlertEmailBodySetting = "LogAlert-AlertEmailMsgBody";

        /// <summary>LogAlert Service alert page message subject setting.</summary>
        public const string LogAlertAlertPageSubjectSetting = "LogAlert-AlertPagerMsgSubject";

        /// <summary>LogAlert Service alert page message body setting.</summary>
        public const string LogAlertAlertPageBodySetting = "LogAlert-AlertPagerMsgBody";

        /// <summary>DataFiler statistics alert buffer setting.</summary>
        public const string DataFilerStatisticsAlertBufferSetting =
            "DataFiler-StatisticsAlertBuffer(FactorOfAverageMsgInterval)";

        /// <summary>DataFiler event alert buffer setting.</summary>
        public const string DataFilerEventAlertBufferSetting = "DataFiler-EventAlertBuffer(Minutes)";

        /// <summary>DataFiler include DB name in emails setting.</summary>
        public const string DataFilerIncludeDBNameInEmailsSetting = "DataFiler-IncludeDatabaseNameInEmails";

        /// <summary>DataFiler include SP\Server name in emails setting.</summary>
        public const string DataFilerIncludeSPNameInEmailsSetting = "DataFiler-IncludeSPServerNameInEmails";

        /// <summary>DataFiler WCF service endpoint port.</summary>
        public const string DataFilerQueueStatusServicePortSetting = "DataFiler-QueueStatusServicePort";

        /// <summary>
        /// Setting name for switching off DataFiler notifications. Config lookups match it by exact
        /// text.
        /// </summary>
        public const string DataFilerNotificationDisabled = "DataFiler-NotificationDisabled";

        /// <summary>DataFiler queue health "bad" service threshold.</summary>
        public const string DataFilerQueueHealthThresholdSetting = "DataFiler-QueueHealthThreshold(Minutes)";

        /// <summary>DataFiler Table insert context minimum to spawn setting.</summary>
        public const string DataFilerTableInsertContextMinSetting = "DataFiler-TableInsertContextMin";

        /// <summary>DataFiler Table insert context batch size to spawn setting.</summary>
        public const string DataFilerTableInsertContextBatchSizeSetting = "DataFiler-TableInsertContextBatchSize";

        /// <summary>The name of the async data filer service to install.</summary>
        public const string AsyncDataFilerServiceNameSetting = "AsyncDataFilerServiceName";

        /// <summary>The name of the WDP service to install.</summary>
        public const string WindowsDataProviderServiceNameSetting = "WindowsDataProviderServiceName";

        /// <summary>The start service setting used by the WDP config editor.</summary>
        public const string WindowsDataProviderStartServiceSetting = "StartService";

        /// <summary>The number of times to retry tranferring benign exceptions.</summary>
        public const string BenignErrorRetryCountSetting = "BenignErrorRetryCount";

        /// <summary>The plug-in and helper DLLs path setting.</summary>
        public const string SystemPulsePluginPath = "SystemPulsePluginPath";

        /// <summary>The max concurrent calls setting of DataFiler service.</summary>
        public const string AsyncDataFilerMaxConcurrentCallsSetting = "MaxConcurrentCalls";

        /// <summary>The max concurrent calls setting for DataFiler low priority queue.</summary>
        public const string AsyncDataFilerMaxConcurrentCallsLowPrioritySetting = "MaxConcurrentCallsLowPriority";

        /// <summary>The max concurrent calls setting for DataFiler high priority queue.</summary>
        public const string AsyncDataFilerMaxConcurrentCallsHighPrioritySetting = "MaxConcurrentCallsHighPriority";

        /// <summary>The setting name for disabling session affinity check.</summary>
        public const string DisableSessionAffinityCheckSetting = "Web-DisableSessionAffinityCheck";

        /// <summary>The setting name for specifying sets of page paths as inclusions.</summary>
        public const string SessionAffinityPageInclusionsSetting = "Web-SessionAffinityPageInclusions";

        /// <summary>The setting name for SSL 3.0 protocol.</summary>
        public const string SSL30EnabledSetting = "SSL30Enabled";

        /// <summary>The setting name for TLS 1.0 protocol.</summary>
        public const string TLS10EnabledSetting = "TLS10Enabled";

        /// <summary>The setting name for TLS 1.1 protocol.</summary>
        public const string TLS11EnabledSetting = "TLS11Enabled";

        /// <summary>The setting name for TLS 1.2 protocol.</summary>
        public const string TLS12EnabledSetting = "TLS12Enabled";

        /// <summary>The setting name for application URL.</summary>
        public const string ApplicationUrlSetting = "ApplicationUrl";

        /// <summary>The setting name for external application URL.</summary>
        public const string ExternalApplicationUrlSetting = "ExternalApplicationUrl";

        /// <summary>The setting name for ASMX data service URL.</summary>
        public const string AsmxDataServiceUrlSetting = "AsmxDataServiceUrl";

        /// <summary>The setting name for WCF data service URL.</summary>
        public const string WcfDataServiceUrlSetting = "WcfDataServiceUrl";
		
		/// <summary>The setting name for Get data service URL.</summary>
        public const string GetDataServiceUrlSetting = "GetDataServiceUrl";

        /// <summary>The setting name for Task Scheduler service name.</summary>
        public const string TaskSchedulerServiceNameSetting = "TaskSchedulerServiceName";

        /// <summary>The setting name for resource status check switch.</summary>
        public const string TaskSchedulerResourceCheckSwitchSetting = "ResStatusCheck-Switch(On/Off)";

        /// <summary>The setting name for resource status check interval.</summary>
        public const string TaskSchedulerResourceCheckIntervalSetting = "ResStatusCheck-Interval(Seconds)";

        /// <summary>The setting name for whether to skip during MSMQ backlog or not.</summary>
        public const string TaskSchedulerResourceCheckMSMQSkipSetting = "ResStatusCheck-SkipDuringMSMQBacklog";

        /// <summary>
        /// The setting name for duration of time (minutes) after backlog passed per queue before previous check is run.
        /// </summary>
        public const string TaskSchedulerResourceCheckMSMQSkipDurationSetting =
            "ResStatusCheck-SkipDuringMSMQBacklogDuration(Minutes)";

        /// <summary>The setting name server update data purging time limit.</summary>
        public const string TaskSchedulerServerSUPurgeTimeLimitSetting = "ServerUpdateDataPurge-TimeLimit";

        /// <summary>The setting name for client update data purging time limit.</summary>
        public const string TaskSchedulerClientSUPurgeTimeLimitSetting = "ClientUpdateDataPurge-TimeLimit";

        /// <summary>The setting name for server update data purging envelop version buffer.</summary>
        public const string TaskSchedulerServerSUEnvVersBufferSetting =
            "ServerUpdateDataPurge-EnvVersBuffer(Days)";

        /// <summary>The setting name for client update data purging envelop version buffer.</summary>
        public const string TaskSchedulerClientSUEnvVersBufferSetting =
            "ClientUpdateDataPurge-EnvVersBuffer(Days)";

        /// <summary>The setting name for contexts data purging limit.</summary>
        public const string TaskSchedulerContextsPurgeTimeLimitSetting = "ContextsDataPurge-TimeLimit";

        /// <summary>The setting name for contexts data purging throttle.</summary>
        public const string TaskSchedulerContextsPurgeThrottleSetting = "ContextsDataPurge-Throttle";

        /// <summary>The setting name for response time data caching switch.</summary>
        public const string TaskSchedulerResponseTimeDataCacheSwitchSetting = "RTTDataCache-Switch(On/Off)";

        /// <summary>The setting name for response time data caching interval.</summary>
        public const string TaskSchedulerResponseTimeDataCacheIntervalSetting = "RTTDataCache-Interval(Mins)";

        /// <summary>The setting name for response time data caching days.</summary>
        public const string TaskSchedulerResponseTimeDataCacheDaysSetting = "RTTDataCache-CacheDays";

        /// <summary>The setting name for response time data maximum logs in one caching interval.</summary>
        public const string TaskSchedulerResponseTimeDataMaxLogsPerIntervalSetting =
            "RTTDataCache-MaxLogsPerInterval";

        /// <summary>The setting name for response time data throttle.</summary>
        public const string TaskSchedulerResponseTimeDataThrottleSetting = "RTTDataCache-Throttle";

        /// <summary>The setting name for reset pull enabled check interval.</summary>
        public const string TaskSchedulerResetPullEnabledIntervalSetting = "ResetPullEnabledInterval(Mins)";

        /// <summary>
        /// Setting name for the latest-values maintenance interval. Unlike its neighbours, the key
        /// has no unit suffix, so readers must not append one.
        /// </summary>
        public const string TaskSchedulerMaintLatestValuesIntervalSetting = "MaintLatestValuesInterval";

        /// <summary>The setting name for summarization data age interval.</summary>
        public const string TaskSchedulerSummarizationDataIntervalSetting = "SummarizationDataInterval";

        /// <summary>The setting name for FixResourceHostNames interval setting.</summary>
        public const string TaskSchedulerFixResHostNamesIntervalSetting = "FixResHostNamesInterval(Mins)";

        /// <summary>The setting name for IIS log purging interval.</summary>
        public const string TaskSchedulerPurgeIISIntervalSetting = "PurgeOldIISLogsInterval(Mins)";

        /// <summary>The setting name for IIS log purging by dates.</summary>
        public const string TaskSchedulerPurgeIISByDaysSetting = "PurgeOldIISLogsByDate";

        /// <summary>The setting name for IIS log purging by space.</summary>
        public const string TaskSchedulerPurgeIISBySpaceSetting = "PurgeOldIISLogsBySpace";

        /// <summary>The setting name for days to keep IIS log files.</summary>
        public const string TaskSchedulerPurgeIISDaysToKeepSetting = "DaysToKeepIISLogFiles";

        /// <summary>The setting name for maximum IIS log file directory size.</summary>
        public const string TaskSchedulerPurgeIISMaxSizeSetting = "MaxIISDirectorySize(MB)";

        /// <summary>The setting name for data purging switch.</summary>
        public const string TaskSchedulerPurgeOnOffSetting = "DataPurging-Switch(On/Off)";

        /// <summary>The setting name for data deleting batch size.</summary>
        public const string TaskSchedulerDeleteBatchSetting = "DataPurging-DeleteBatchSize";

        /// <summary>The setting name for data purging throttle 50% threshold.</summary>
        public const string TaskSchedulerPurge50PctThrottleSetting = "DataPurging-Throttle50Threshold";

        /// <summary>The setting name for data purging throttle 25% threshold.</summary>
        public const string TaskSchedulerPurge25PctThrottleSetting = "DataPurging-Throttle25Threshold";

        /// <summary>The setting name for data purging throttle 10% threshold.</summary>
        public const string TaskSchedulerPurge10PctThrottleSetting = "DataPurging-Throttle10Threshold";

        /// <summary>The setting name for data purging throttle stop threshold.</summary>
        public const string TaskSchedulerPurgeStopSetting = "DataPurging-StopThreshold";

        /// <summary>The setting name for data purging throttle retry time.</summary>
        public const string TaskSchedulerPurgeRetrySetting = "DataPurging-RetryAfter(Mins)";

        /// <summary>The setting name for hiding old resources automatically occurs</summary>
        public const string TaskSchedulerPurgeAutoHideHoursSetting = "DataPurging-AutoHideOldResourcesHours";

        /// <summary>The setting name for deleting old HS Web Resources</summary>
        public const string TaskSchedulerPurgeAutoDeleteHSWebHoursSetting = "DataPurging-AutoDeleteOldHyperspaceWebHours";

        /// <summary>The setting name for days to keep alert messages.</summary>
        public const string TaskSchedulerPurgeAlertMessagesDaysToKeepSetting =
            "DataPurging-DaysToKeepAlertMessages";

        /// <summary>The setting name for alert message purging time limit in minutes.</summary>
        public const string TaskSchedulerPurgeAlertMessagesTimeLimitSetting =
            "DataPurging-AlertMessagesTimeLimitMinutes";

        /// <summary>The setting name for service health switch.</summary>
        public const string TaskSchedulerServiceHealthOnOffSetting = "ServiceHealth-Switch(On/Off)";

        /// <summary>The setting name for service health interval.</summary>
        public const string TaskSchedulerServiceHealthIntervalSetting = "ServiceHealthInterval(Mins)";

        /// <summary>
        /// The setting name for vSphere snapshot collection switch.
        /// </summary>
        public const string TaskSchedulerVSphereCollectionOnOffSetting = "VSphereCollection-Switch(On/Off)";

        /// <summary>
        /// The setting name for vSphere snapshot collection interval.
        /// </summary>
        public const string TaskSchedulerVSphereCollectionIntervalSetting = "VSphereCollectionInterval(Mins)";
	
		/// <summary>
        /// The setting name for vSphere to query in real time
        /// </summary>
        public const string VSphereCollectionRealTimeSetting = "VSphereCollectionRealTime";

        /// <summary>The setting name for RTTWorkflowSummaryData.</summary>
        public const string ResponseTimeDaysToCacheDataInLatestValues = "RTT-DaysToCacheDataInLatestValues";

        /// <summary>The setting name for RTTWorkflowSummaryData.</summary>
        public const string ResponseTimeCacheDeleteTimeLimit = "RTT-CacheDeleteTimeLimit(minutes)";

        /// <summary>The setting name for RTTWorkflowSummaryData.</summary>
        public const string ResponseTimeGracePeriodDaysForViewingOldData =
            "RTT-GracePeriodDaysForViewingOldData";

        /// <summary>The setting name for RTTWorkflowSummaryData.</summary>
        public const string ResponseTimeSummarizedDataOffsetHours = "RTT-SummarizedDataOffsetHours";

        /// <summary>The setting name for RTTWorkflowSummaryData.</summary>
        public const string ResponseTimeSummarizedDataTimeoutSeconds = "RTT-SummarizedDataTimeoutSeconds";

        /// <summary>The setting name for RTTGridSummaryViewStyle.</summary>
        public const string ResponseTimeGridViewStyle = "RTTGrid-ViewStyle";

        /// <summary>The setting name for RTTGrid-ViewFullDays</summary>
        public const string ResponseTimeGridViewFullDays = "RTTGrid-ViewFullDays";

        /// <summary>The default value for SP Analytics main tab URL</summary>
        public const string SPAMainURL = "https://analytics.example/";
        /// <summary>The default value for SP Analytics user tab URL</summary>
        public const string SPAUsersURL = SPAMainURL + "ResponseTime/Users/";
        /// <summary>The default value for SP Analytics client tab URL</summary>
        public const string SPAClientsURL = SPAMainURL + "ResponseTime/Clients/";
        /// <summary>The default value for SP Analytics HS Web tab URL</summary>
        public const string SPAHSWebURL = SPAMainURL + "ResponseTime/HSWebServers";
        /// <summary>The default value for SP Analytics summary graphs tab URL</summary>
        public const string SPASummaryGraphsURL = SPAMainURL + "ResponseTime/Index/";
        /// <summary>The default value for SP Analytics summary by workflow step tab URL</summary>
        public const string SPASummaryByWorkflowStepURL = SPAMainURL + "ResponseTime/WorkflowStep/";

        /// <summary>The setting name for locale weekend days.</summary>
        public const string LocaleWeekendDaysSetting = "LocaleWeekendDays";

        /// <summary>The setting name for Total % Red threshold</summary>
        public const string ResponseTimeTotalRedThresholdPct = "RTT-TotalRedThresholdPct";
        /// <summary>The setting name for Total % Yellow threshold</summary>
        public const string ResponseTimeTotalYellowThresholdPct = "RTT-TotalYellowThresholdPct";

        /// <summary>The setting name for sphi-check switch</summary>
        public const string SPHICheckSwitchSetting = "SPHICheck-Switch(On/Off)";
        /// <summary>The setting name for sphi-check interval</summary>
        public const string SPHICheckIntervalSetting = "SPHICheck-Interval(Seconds)";
        /// <summary>
        /// Directory that needs to be searched for all the file that export the
        /// StatisticsProvider from.
        /// </summary>
        public const string HIChecksDirectoryPathSetting = "HIChecks-Directory-RelativePath";

        /// <summary>Name of the config variable for showing the exception stack trace of Hyperspace HIChecks in the client report which is uploaded</summary>
        public const string HIChecksShowFullExceptionSetting = "HIChecks-ShowFullExceptionDetail";

        /// <summary>The setting name for permissions master switch.</summary>
        public const string MasterPermissionsSwitchSetting = "Permissions-MasterSwitch(On/Off)";

        /// <summary>The setting name for Default Role</summary>
        public const string DefaultRole = "Permissions-DefaultRole";

        /// <summary>
        /// Setting name read as a flag. Lookups match the exact key text.
        /// </summary>
        public const string IsEpicInstall = "IsEpicInstall";

        ///<summary>The setting name for password to restrict editing of the roles</summary>
        public const string RoleEditPasswordKeyName = "RoleEditPassword";

        /// <summary>DataProvider service username authentication setting name.</summary>
        public const string DataProviderServiceAuthSetting = "DataProviderService-UsernameAuthenticationRequired";

        /// <summary>DataProvider service allowed log types setting name.</summary>
        public const string DataProviderServiceAllowedLogTypesSetting = "DataProviderService-AllowedLogTypes";

        /// <summary>DataProvider service allow alerts setting name.</summary>
        public const string DataProviderServiceAllowAlertsSetting = "DataProviderService-AllowAlerts";

        /// <summary>Show web error details (web app config key).</summary>
        public const string ShowWebErrorDetailsSetting = "ShowWebErrorDetails";

        /// <summary>Disable dangerous REST APIs (web app config key).</summary>
        public const string DisableDangerousRestApis = "DisableDangerousRestApis";

        /// <summary>Disable external DataFilerHandlerHIChk hosting (web app config key).</summary>
        public const string DisableExternalDataFilerHIChks = "DisableExternalDataFilerHIChks";

        /// <summary>Show password reset on login web app setting.</summary>
        public const string ShowPasswordResetOnLoginSetting = "ShowPasswordResetOnLogin";

        /// <summary>Additional information for exceptions in Response Time reports setting.</summary>
        public const string ResponseTimeExceptionsShowAdditionalInfo =
            "ResponseTimeExceptions-ShowAdditionalInfo";

        /// <summary>ASP membership section path.</summary>
        public const string MembershipSectionPath = "system.web/membership";

        /// <summary>SMTP email configuration section path.</summary>
        public const string SmtpConfigSectionPath = "system.net/mailSettings/smtp";

        /// <summary>The exception suppression data section path.</summary>
        public const string ExceptionSuppressionSectionPath = "exceptionSuppression";

        /// <summary>The new AD support; authentication section path.</summary>
        public const string AuthenticationSectionPath = "system.web/authentication";

        /// <summary>Error related email recipients setting.</summary>
        public const string ErrorEmailRecipientsSetting = "ErrorEmailRecipients";

        /// <summary>EmailErrorReporter's snooze duration setting.</summary>
        public const string ErrorEmailSnoozeDurationSetting = "ErrorEmailSnoozeDuration";

        /// <summary>EmailErrorReporter's start duration setting - not snoozing.</summary>
        public const string ErrorEmailStartDurationSetting = "ErrorEmailStartDuration";

        /// <summary>Common error log's snooze duration setting.</summary>
        public const string ErrorLogSnoozeDurationSetting = "CommonErrorLogSnoozeDuration";

        /// <summary>Delimiter used by exception suppression data with multiple values.</summary>
        public const string SuppressExceptionDataDelimiter = "|";

        /// <summary>
        /// Timeout setting for lock on resource table in our DB via UI to avoid stepping
        /// on each others modifications.
        /// </summary>
        public const string EditLockTimeoutSetting = "EditLockTimeout";

        /// <summary>
        /// The interval after which we signal threads to see if they are alive and recycle the dead threads.
        /// </summary>
        public const string DeadThreadTimeoutSetting = "DeadThreadTimeoutSetting";

        /// <summary>Setting to indicate whether we should save stack trail in reader-writer lock.</summary>
        public const string RecordRWLockStackTrail = "RecordRWLockStackTrail";

        /// <summary>
        /// The interval at which the wizard waits for a created resource to be added
        /// to the services while querying for it.
        /// </summary>
        public const string WizardQueryRate = "WizardQueryRate";

        /// <summary>
        /// The max time to wait in a loop for a release step to finish before updating
        /// the db again. This value maybe overriden by a plugin to conform to their
        /// upgrade step prompting.
        /// </summary>
        public const string MaxRlsStepWaitTime = "MaxRlsStepWaitTime";

        /// <summary>
        /// The time to wait for an upgrade lock before continuing the "priority" operation
        /// while retrying for 15m for the upgrade to finish.
        /// </summary>
        public const string UpgradeReaderWriterLockTimeout = "UpgradeReaderWriterLockTimeout";

        /// <summary>Setting to specify the Galaxy install path used in some queries.</summary>
        public const string GalaxyPath = "GalaxyPath";

        /// <summary>
        /// DB selected at update dialog from config tool, to import new
        /// alert definitions when the system is updated.
        /// </summary>
        public const string ImportNewAlertDefsAtDbUpdateSetting = "ImportNewAlertDefsAtDbUpdate";

        /// <summary>
        /// DB selected at update dialog from config tool, to import new
        /// alert purging configs when the system is updated.
        /// </summary>
        public const string ImportNewPurgingConfigsAtDbUpdateSetting = "ImportNewPurgingConfigsAtDbUpdate";

        /// <summary>
        /// DB selected at update dialog from config tool, to import new
        /// role permissions when the system is updated.
        /// </summary>
        public const string ImportNewRolePermissionsAtDbUpdateSetting = "ImportNewRolePermissionsAtDbUpdate";

        /// <summary>
        /// DB selected at update dialog from config tool, to import new
        /// tags when the system is updated.
        /// </summary>
        public const string ImportNewTagsAtDbUpdateSetting = "ImportNewTagsAtDbUpdate";

        /// <summary>DPAPI configuration provider name.</summary>
        public const string ProtectionConfigProvider = "DataProtectionConfigurationProvider";

        /// <summary>Chart Handler URL setting name.</summary>
        public const string ChartHandlerUrlSetting = "SPChart-ChartHandlerUrl";

        /// <summary>Graph Handler URL setting name.</summary>
        public const string GraphHandlerUrlSetting = "SPChart-GraphHandlerUrl";

        /// <summary>Chart Image Map Handler URL setting name.</summary>
        public const string ChartImageMapHandlerUrlSetting = "SPChart-ChartImageMapHandlerUrl";

        /// <summary>Graph Image Map Handler URL setting name.</summary>		
        public const string GraphImageMapHandlerUrlSetting = "SPChart-GraphImageMapHandlerUrl";

        /// <summary>Series Point Count Threshold setting name.</summary>
        public const string SeriesPointCountThresholdSetting = "SPChart-SeriesPointCountThreshold";

        /// <summary>Chart Name Length setting name.</summary>
        public const string ChartNameLengthSetting = "SPChart-ChartNameLength";

        /// <summary>Chart Control Setting Name</summary>
        public const string UseNewChartControlSetting = "SPChart-UseNewChartControl";

        /// <summary> ChartPeak Hours Start.</summary>
        public const string PeakHoursStartSetting = "SPChart-PeakHoursStart";

        /// <summary> ChartPeak Hours End.</summary>
        public const string PeakHoursEndSetting = "SPChart-PeakHoursEnd";

        /// <summary>Selecting summarized data timeout seetings.</summary>
        public const string SelectSummarizedDataTimeout = "SelectSummarizedDataTimeout";

        /// <summary>Selecting summarized data throttle seetings.</summary>
        public const string SelectSummarizedDataThrottle = "SelectSummarizedDataThrottle";

        /// <summary>VBEditor mumps interface setting name.</summary>
        public const string MumpsEngineNameSetting = "MumpsEngineName";

        /// <summary>
        /// The default windows data provider listener port.
        /// </summary>
        public const int WDPDefaultListenerPort = 8100;

        /// <summary>CGM Pieces Grouping Threshold setting name.</summary>
        public const string CGMGroupingThresholdSetting = "CGMPiecesGroupingThreshold";

        /// <summary>Configuration Audit Enabled setting name.</summary>
        public const string ConfigurationAuditEnabled = "ConfigurationAuditEnabled";
        
        /// <summary>Configuration Audit Interval in minutes setting name.</summary>
        public const string ConfigurationAuditIntervalInMinutes = "ConfigurationAuditInterval(Minutes)";

        /// <summary>Configuration Audit Default Collection Interval in seconds</summary>
        public const int ConfigurationAuditDefaultCollectionInterval = 21600; // 6 hours

        /// <summary>Citrix Login time collection enabled setting name.</summary>
        public const string CitrixLoginTimeCollectionEnabled = "CitrixLoginTimeCollectionEnabled";

        /// <summary>Citrix Login time collection interval in minutes setting name.</summary>
        public const string CitrixLoginTimeCollectionIntervalInMinutes = 
            "CitrixLoginTimeCollectionInterval(Minutes)";

        /// <summary>Citrix Login time default collection interval in seconds</summary>
        public const int CitrixLoginTimeDefaultCollectionInterval = 60; // 1 minute

        /// <summary>Citrix Farm expected message frequency (milliseconds) setting name.</summary>
        public const string CitrixFarmExpectedMessageFrequencySetting =
            "CitrixFarmExpectedMessageFrequency";

        /// <summary>HI Check Service Client Require HTTPS setting</summary>
        public const string HICheckServiceClientRequireHttps = "HIChecks-ServiceClient-RequireHttps";

        /// <summary>Certificate Reader Allow HTTP Redirect setting</summary>
        public const string CertificateReaderAllowHttpRedirectSetting = "CertificateReader-AllowHttpRedirect";

        /// <summary>The setting name for RTT-PRD.</summary>
        public const string ResponseTimePRD = "RTT-PRD";

        /// <summary>
        /// The string identifier for the MainHeaderAlert.
        /// </summary>
        public const string HeaderAlertKey = "MainHeaderAlert";

        /// <summary>
        /// For how much minutes prior to the execution time of report, 
        /// we should look to figure out if client data does not report.
        /// </summary>
        public const string BCAClientDataReportLookbackMinutesSetting =
            "BCAClientReportLookback(Minutes)";

        /// <summary>Content-Security-Policy related setting.</summary>
        public const string ContentSecurityPolicy = "Content-Security-Policy";

        /// <summary>Alert to file on/off switch.</summary>
        public const string AlertToFileOnOffSwitchSetting = "AlertToFile-Switch(On/Off)";

        /// <summary>Alert to file output directory.</summary>
        public const string AlertToFileOutputDirectorySetting = "AlertToFile-OutputDirectory";

        /// <summary>Switch to write multiple alert notification files.</summary>
        public const string AlertToFileWriteAlertsForRecipientsSetting = "AlertToFile-WriteAlertsForRecipients";

        /// <summary>Switch to suppress email and page for alerts to file.</summary>
        public const string AlertToFileSuppressNotificationAfterWritingSetting =
            "AlertToFile-SuppressNotificationAfterWriting";

        /// <summary>Primary switch for restricting the value of attributes that may contain PHI from being exported.</summary>
        public const string RestrictPHIOnExport = "RestrictPHIOnExport";

        /// <summary>Comma-separate set of attribute name prefixes/suffixes (indicated by an *) that may contain PHI.</summary>
        public const string AttributesContainingPHI = "RestrictPHIOnExport-AttributesContainingPHI";

        /// <summary>
        /// Macro to be used for alert definition message and messages sent to the users.
        /// </summary>
        public static readonly string[,] Macros = new[,]
        {
            {"@AlertSeverity@", "Alert severity."},
            {"@AttributeName@", "Display name of the attribute that caused the alert."},
            {"@AttributeDesc@", "Description of the attribute that caused the alert."},
            {"@AttributeValue@", "Value for the attribute that caused the alert."},
            {"@Context@", "Context (if any) associated with the data attribute."},
            {"@LogTypeName@", "Display name of the Log Type to which this attribute belongs."},
            {"@LogTypeDesc@", "Description of the Log Type to which this attribute belongs."},
            {"@DataFilerMachineName@", "Name of the machine that filed the data."},
            {"@OtherAlertedUsers@", "Other users that were alerted for this incident."},
            {
                "@QualifierValues@",
                "Value of the qualifier data attributes (if any)."
            },
            {"@ResourceName@", "Name of the alerting resource."},
            {"@LongResourceName@", "Full name of the resource in Host > Instance > Environment form"},
            {"@Threshold@", "Threshold in the alert definition that was checked."},
            {"@WhatToDo@", "Instructions noted in the alert definition."},
            {"@AlertID@", "Active alert ID."},
            {"@ResourceID@", "ID of the alerting resource."},
            {"@AttributeID@", "ID of the attribute that caused the alert."}
        };
    }
}
