using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring.Plugins
{
    /// <summary>
    /// The data filer's plug-ins: the classes that implement the DataFiler hook interfaces in the
    /// assemblies of the folder named by the appSetting DataFilerPluginPath (none where it is not
    /// set). Each class is made once and gets the entries of every type.
    /// </summary>
    public static class PluginContext
    {
        private static readonly object Lock = new object();
        private static List<object> _plugins;

        private static List<object> Plugins
        {
            get
            {
                lock (Lock)
                {
                    return _plugins ?? (_plugins = LoadPlugins(ConfigurationManager.AppSettings["DataFilerPluginPath"]));
                }
            }
        }

        private static List<object> LoadPlugins(string path)
        {
            var plugins = new List<object>();
            if (string.IsNullOrEmpty(path) || !Directory.Exists(path))
            {
                return plugins;
            }
            foreach (var file in Directory.GetFiles(path, "*.dll"))
            {
                Type[] types;
                try
                {
                    types = Assembly.LoadFrom(file).GetTypes();
                }
                catch (Exception ex) when (ex is BadImageFormatException || ex is ReflectionTypeLoadException || ex is FileLoadException)
                {
                    continue;
                }
                foreach (var type in types.Where(t => t.IsClass && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null
                                                      && t.GetInterfaces().Any(i => i.Namespace == typeof(DataFiler.IDataFilerBegin).Namespace)))
                {
                    plugins.Add(Activator.CreateInstance(type));
                }
            }
            return plugins;
        }

        public static IEnumerable<T> GetDataFilerPlugins<T>(string entryType)
        {
            return GetDataFilerPlugins<T>(new[] { entryType });
        }

        public static IEnumerable<T> GetDataFilerPlugins<T>(string[] entryTypes)
        {
            return Plugins.OfType<T>().ToList();
        }
    }
}

namespace Epic.EnterpriseMonitoring.Plugins.DataFiler
{
    /// <summary>May rewrite where the entries are filed, before the resource is looked up.</summary>
    public interface IDataFilerBegin
    {
        void DataFilerBegin(ref string fullyQualifiedDomainName, ref string hostName, ref string instance, ref string environment, EntryList entryList, Dictionary<string, object> dataContext);
    }

    /// <summary>False skips the entry.</summary>
    public interface ILogEntry
    {
        bool LogEntry(ResourceDS.ResourceRow resource, Entry entry, bool isPulledData, LogTypeDS.LogTypeRow logType, Dictionary<string, object> dataContext);
    }

    /// <summary>False skips the context.</summary>
    public interface ILogContext
    {
        bool LogContext(ResourceDS.ResourceRow resource, Entry entry, bool isPulledData, LogTypeDS.LogTypeRow logType, Context context, Dictionary<string, object> dataContext);
    }

    /// <summary>False skips the alert evaluation of the record.</summary>
    public interface IBeforeAlertEngineEvaluate
    {
        bool BeforeAlertEngineEvaluate(InternalLogDS.LogRow log, ResourceDS.ResourceRow resource, Entry entry, bool isPulledData, LogTypeDS.LogTypeRow logType, Context context, Dictionary<string, object> dataContext);
    }

    public interface IAfterAlertEngineEvaluate
    {
        void AfterAlertEngineEvaluate(Dictionary<int, List<AlertDefinitionDS.AlertSeverityRow>> attributeSeverities, InternalLogDS.LogRow log, ResourceDS.ResourceRow resource, Entry entry, bool isPulledData, LogTypeDS.LogTypeRow logType, Context context, Dictionary<string, object> dataContext);
    }

    /// <summary>False skips notifying and storing the alerts of the record.</summary>
    public interface IBeforeAlertEngineNotifyAndStore
    {
        bool BeforeAlertEngineNotifyAndStore(Dictionary<int, List<AlertDefinitionDS.AlertSeverityRow>> attributeSeverities, InternalLogDS.LogRow log, ResourceDS.ResourceRow resource, Entry entry, bool isPulledData, LogTypeDS.LogTypeRow logType, Context context, Dictionary<string, object> dataContext);
    }

    public interface IAfterAlertEngineNotifyAndStore
    {
        void AfterAlertEngineNotifyAndStore(Dictionary<int, List<AlertDefinitionDS.AlertSeverityRow>> attributeSeverities, InternalLogDS.LogRow log, ResourceDS.ResourceRow resource, Entry entry, bool isPulledData, LogTypeDS.LogTypeRow logType, Context context, Dictionary<string, object> dataContext);
    }

    /// <summary>False aborts the sending of an alert's messages.</summary>
    public interface IBeforeNotify
    {
        bool BeforeNotify(ref bool returnValue, List<ContactMethodOption> contactMethods, List<string> contactAddresses, AlertDefinitionDS.AlertUserRow alertUser, InternalLogDS.LogRow log, AlertDS.CurrentAlertRow alert, Dictionary<string, object> dataContext);
    }

    /// <summary>May change an alert message's subject and body before it is sent.</summary>
    public interface IAfterAlertEngineNotifyMessagePrepared
    {
        void AfterAlertEngineNotifyMessagePrepared(ref string subject, ref string body, string contactAddress, ContactMethodOption contactMethod, InternalLogDS.LogRow log, AlertDefinitionDS.AlertUserRow alertUser, Dictionary<string, object> dataContext);
    }

    /// <summary>False skips storing the record.</summary>
    public interface IBeforeInsertLog
    {
        bool BeforeInsertLog(Dictionary<int, List<AlertDefinitionDS.AlertSeverityRow>> attributeSeverities, InternalLogDS.LogRow log, ResourceDS.ResourceRow resource, Entry entry, bool isPulledData, LogTypeDS.LogTypeRow logType, Context context, Dictionary<string, object> dataContext);
    }

    public interface IAfterInsertLog
    {
        void AfterInsertLog(Dictionary<int, List<AlertDefinitionDS.AlertSeverityRow>> attributeSeverities, InternalLogDS.LogRow log, ResourceDS.ResourceRow resource, Entry entry, bool isPulledData, LogTypeDS.LogTypeRow logType, Context context, Dictionary<string, object> dataContext);
    }

    /// <summary>A threshold the filed data satisfied, as handed to IAfterDataFiled.</summary>
    public class SatisfiedAlertThreshold
    {
        public DateTime DataTimestamp { get; set; }

        public int ResourceID { get; set; }

        public string ResourceName { get; set; }

        public string ResourceLongName { get; set; }

        public string Context { get; set; }

        public int AttributeID { get; set; }

        public string AttributeName { get; set; }

        public string AttributeValue { get; set; }

        public string Threshold { get; set; }

        public SeverityLevel Severity { get; set; }

        public string WhatToDoInstructions { get; set; }
    }

    public interface IAfterDataFiled
    {
        void AfterDataFiled(IEnumerable<SatisfiedAlertThreshold> satisfiedThresholds, Entry entry, Dictionary<string, object> dataContext);
    }

    public interface IHandleException
    {
        void HandleException(Exception exception, ResourceDS.ResourceRow resource, Entry entry, Dictionary<string, object> dataContext);
    }

    public interface ILogDataExit
    {
        void LogDataExit(string fullyQualifiedDomainName, string hostName, string instance, string environment, Entry entry, Dictionary<string, object> dataContext);
    }
}

namespace Epic.EnterpriseMonitoring.Plugins.DataFiler
{
    /// <summary>
    /// What the alert engine knows when it notifies (the resource, the attribute and its log types,
    /// the severity color and the value), kept in the plug-ins' data context for IBeforeNotify plug-ins.
    /// </summary>
    public class BeforeNotifyContext
    {
        public const string ContextKey = "BeforeNotifyContext";

        public ResourceDS.ResourceRow ResourceRow { get; set; }

        public LogTypeDS.AttributeRow AttributeRow { get; set; }

        public LogTypeDS.LogTypeDataTable LogTypeDataTable { get; set; }

        public InternalLogDS.AttributeValueRow AttributeValueRow { get; set; }

        public string SeverityColor { get; set; }

        public string AttributeValue { get; set; }

        public static Dictionary<string, object> StoreContext(Dictionary<string, object> dataContext, BeforeNotifyContext context)
        {
            var result = dataContext ?? new Dictionary<string, object>();
            result[ContextKey] = context;
            return result;
        }
    }
}
