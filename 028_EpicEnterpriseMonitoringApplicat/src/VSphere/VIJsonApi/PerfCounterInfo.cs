namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere.VIJsonApi
{
    /// <summary>
    /// A performance counter as the vSphere VI JSON API lists it: its key and the keys of its name,
    /// group and unit, its rollup and its statistics type.
    /// </summary>
    internal class PerfCounterInfo
    {
        public int Key { get; set; }

        public string NameInfoKey { get; set; }

        public string GroupInfoKey { get; set; }

        public string UnitInfoKey { get; set; }

        public string RollupType { get; set; }

        public string StatsType { get; set; }
    }
}
