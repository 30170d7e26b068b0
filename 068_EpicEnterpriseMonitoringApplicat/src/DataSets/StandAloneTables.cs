namespace Epic.EnterpriseMonitoring.ApplicationData.StandAloneTables
{
    public partial class HIChecksRow
    {
        public CheckType CheckType => (CheckType)this.CheckTypeID;

        /// <summary>The statuses of this (child) check's base check it runs on.</summary>
        public CheckStatus GetOnBaseCheckStatus => (CheckStatus)this.OnBaseCheckStatus;
    }
}
