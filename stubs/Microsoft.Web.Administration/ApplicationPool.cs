// Stand-in for IIS's Microsoft.Web.Administration: application pools (<applicationPools><add name=.../>), their
// defaults and settings; a setting absent from a pool falls back to applicationPoolDefaults, then to IIS's default.
using System;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Web.Administration
{
    public sealed class ApplicationPoolCollection : ConfigurationElementCollectionBase<ApplicationPool>
    {
        private readonly ServerManager _manager;

        internal ApplicationPoolCollection(XElement element, ServerManager manager) : base(element, "add", "name")
        {
            _manager = manager;
        }

        internal override ApplicationPool Create(XElement element) => new ApplicationPool(element, _manager);

        public ApplicationPool this[string name] => Find(name);

        public ApplicationPool Add(string name) => AddItem(new XAttribute("name", name));
    }

    /// <summary>Pool settings read from an element, else from the defaults element beside it.</summary>
    public class ApplicationPoolDefaults : ConfigurationElement
    {
        internal ApplicationPoolDefaults(XElement element) : base(element) { }

        internal XElement DefaultsElement => Element.Name.LocalName == "applicationPoolDefaults" ? null : Element.Parent?.Element("applicationPoolDefaults");

        internal static PoolSetting Setting(ConfigurationElement owner, string childName, XElement defaults)
        {
            XElement defaultChild = childName == null ? defaults : defaults?.Element(childName);
            return new PoolSetting(childName == null ? owner.Element : Child(owner.Element, childName), defaultChild);
        }

        private PoolSetting Own => Setting(this, null, DefaultsElement);

        public bool AutoStart
        {
            get { return Own.GetBool("autoStart", true); }
            set { SetAttributeValue("autoStart", value); }
        }

        public string ManagedRuntimeVersion
        {
            get { return Own.GetString("managedRuntimeVersion", "v4.0"); }
            set { SetAttributeValue("managedRuntimeVersion", value); }
        }

        public ManagedPipelineMode ManagedPipelineMode
        {
            get { return Own.GetEnum("managedPipelineMode", ManagedPipelineMode.Integrated); }
            set { SetAttributeValue("managedPipelineMode", value); }
        }

        public bool Enable32BitAppOnWin64
        {
            get { return Own.GetBool("enable32BitAppOnWin64", false); }
            set { SetAttributeValue("enable32BitAppOnWin64", value); }
        }

        public ApplicationPoolProcessModel ProcessModel => new ApplicationPoolProcessModel(Setting(this, "processModel", DefaultsElement));

        public ApplicationPoolRecycling Recycling => new ApplicationPoolRecycling(Setting(this, "recycling", DefaultsElement));

        public ApplicationPoolFailure Failure => new ApplicationPoolFailure(Setting(this, "failure", DefaultsElement));

        public ApplicationPoolCpu Cpu => new ApplicationPoolCpu(Setting(this, "cpu", DefaultsElement));
    }

    public sealed class ApplicationPool : ApplicationPoolDefaults
    {
        private readonly ServerManager _manager;

        internal ApplicationPool(XElement element, ServerManager manager) : base(element)
        {
            _manager = manager;
        }

        public string Name
        {
            get { return GetString("name"); }
            set { SetAttributeValue("name", value); }
        }

        public ObjectState State => _manager.GetRuntimeState("appPool", Name, AutoStart);

        public ObjectState Start() => _manager.SetRuntimeState("appPool", Name, ObjectState.Started);

        public ObjectState Stop() => _manager.SetRuntimeState("appPool", Name, ObjectState.Stopped);

        /// <summary>Recycling restarts the worker process of a started pool; a stopped pool stays stopped.</summary>
        public ObjectState Recycle()
        {
            if (State != ObjectState.Started)
                throw new InvalidOperationException("The application pool " + Name + " is not started.");
            return State;
        }
    }

    /// <summary>A setting element of a pool, falling back to the same element of applicationPoolDefaults.</summary>
    public class PoolSetting : ConfigurationElement
    {
        internal readonly XElement Defaults;

        internal PoolSetting(XElement element, XElement defaults) : base(element)
        {
            Defaults = defaults;
        }

        private string Raw(string name) => (string)Element.Attribute(name) ?? (string)Defaults?.Attribute(name);

        internal new string GetString(string name, string defaultValue) => Raw(name) ?? defaultValue;

        internal new bool GetBool(string name, bool defaultValue) => Raw(name) == null ? defaultValue : bool.Parse(Raw(name));

        internal new long GetLong(string name, long defaultValue) => Raw(name) == null ? defaultValue : long.Parse(Raw(name));

        internal new TimeSpan GetTimeSpan(string name, TimeSpan defaultValue) => Raw(name) == null ? defaultValue : TimeSpan.Parse(Raw(name));

        internal new T GetEnum<T>(string name, T defaultValue) where T : struct =>
            Raw(name) == null ? defaultValue : (T)Enum.Parse(typeof(T), Raw(name), true);

        internal PoolSetting Sub(string childName) => new PoolSetting(Child(Element, childName), Defaults?.Element(childName));
    }

    public sealed class ApplicationPoolProcessModel
    {
        private readonly PoolSetting _setting;

        internal ApplicationPoolProcessModel(PoolSetting setting) { _setting = setting; }

        public ProcessModelIdentityType IdentityType
        {
            get { return _setting.GetEnum("identityType", ProcessModelIdentityType.ApplicationPoolIdentity); }
            set { _setting.SetAttributeValue("identityType", value); }
        }

        public string UserName
        {
            get { return _setting.GetString("userName", ""); }
            set { _setting.SetAttributeValue("userName", value); }
        }

        public string Password
        {
            get { return _setting.GetString("password", ""); }
            set { _setting.SetAttributeValue("password", value); }
        }

        public bool LoadUserProfile
        {
            get { return _setting.GetBool("loadUserProfile", false); }
            set { _setting.SetAttributeValue("loadUserProfile", value); }
        }

        public TimeSpan IdleTimeout
        {
            get { return _setting.GetTimeSpan("idleTimeout", TimeSpan.FromMinutes(20)); }
            set { _setting.SetAttributeValue("idleTimeout", value); }
        }

        public long MaxProcesses
        {
            get { return _setting.GetLong("maxProcesses", 1); }
            set { _setting.SetAttributeValue("maxProcesses", value); }
        }
    }

    public sealed class ApplicationPoolRecycling
    {
        private readonly PoolSetting _setting;

        internal ApplicationPoolRecycling(PoolSetting setting) { _setting = setting; }

        public bool DisallowOverlappingRotation
        {
            get { return _setting.GetBool("disallowOverlappingRotation", false); }
            set { _setting.SetAttributeValue("disallowOverlappingRotation", value); }
        }

        public RecyclingLogEventOnRecycle LogEventOnRecycle
        {
            get { return _setting.GetEnum("logEventOnRecycle", RecyclingLogEventOnRecycle.Time | RecyclingLogEventOnRecycle.Requests | RecyclingLogEventOnRecycle.Schedule | RecyclingLogEventOnRecycle.Memory | RecyclingLogEventOnRecycle.IsapiUnhealthy | RecyclingLogEventOnRecycle.OnDemand | RecyclingLogEventOnRecycle.ConfigChange | RecyclingLogEventOnRecycle.PrivateMemory); }
            set { _setting.SetAttributeValue("logEventOnRecycle", value); }
        }

        public ApplicationPoolPeriodicRestart PeriodicRestart => new ApplicationPoolPeriodicRestart(_setting.Sub("periodicRestart"));
    }

    public sealed class ApplicationPoolPeriodicRestart
    {
        private readonly PoolSetting _setting;

        internal ApplicationPoolPeriodicRestart(PoolSetting setting) { _setting = setting; }

        public TimeSpan Time
        {
            get { return _setting.GetTimeSpan("time", TimeSpan.FromHours(29)); }
            set { _setting.SetAttributeValue("time", value); }
        }

        public long Requests
        {
            get { return _setting.GetLong("requests", 0); }
            set { _setting.SetAttributeValue("requests", value); }
        }

        public long PrivateMemory
        {
            get { return _setting.GetLong("privateMemory", 0); }
            set { _setting.SetAttributeValue("privateMemory", value); }
        }

        public long Memory
        {
            get { return _setting.GetLong("memory", 0); }
            set { _setting.SetAttributeValue("memory", value); }
        }

        public ScheduleCollection Schedule => new ScheduleCollection(ConfigurationElement.Child(_setting.Element, "schedule"));
    }

    public sealed class ScheduleCollection : ConfigurationElementCollectionBase<Schedule>
    {
        internal ScheduleCollection(XElement element) : base(element, "add", "value") { }

        internal override Schedule Create(XElement element) => new Schedule(element);

        public Schedule Add(TimeSpan time) => AddItem(new XAttribute("value", ConfigurationElement.Format(time)));
    }

    public sealed class Schedule : ConfigurationElement
    {
        internal Schedule(XElement element) : base(element) { }

        public TimeSpan Time
        {
            get { return GetTimeSpan("value", TimeSpan.Zero); }
            set { SetAttributeValue("value", value); }
        }
    }

    public sealed class ApplicationPoolFailure
    {
        private readonly PoolSetting _setting;

        internal ApplicationPoolFailure(PoolSetting setting) { _setting = setting; }

        public long RapidFailProtectionMaxCrashes
        {
            get { return _setting.GetLong("rapidFailProtectionMaxCrashes", 5); }
            set { _setting.SetAttributeValue("rapidFailProtectionMaxCrashes", value); }
        }

        public TimeSpan RapidFailProtectionInterval
        {
            get { return _setting.GetTimeSpan("rapidFailProtectionInterval", TimeSpan.FromMinutes(5)); }
            set { _setting.SetAttributeValue("rapidFailProtectionInterval", value); }
        }
    }

    public sealed class ApplicationPoolCpu
    {
        private readonly PoolSetting _setting;

        internal ApplicationPoolCpu(PoolSetting setting) { _setting = setting; }

        public ProcessorAction Action
        {
            get { return _setting.GetEnum("action", ProcessorAction.NoAction); }
            set { _setting.SetAttributeValue("action", value); }
        }
    }
}
