/*
 * Database kinds whose Description holds the ADO.NET provider invariant name; Unspecified = 0 is
 * the default for an unset field.
 */
using System.ComponentModel;

namespace Epic.EnterpriseMonitoring.ApplicationData
{
    [System.Serializable]
    public enum DatabaseSystems
    {
        [Description("Unspecified")]
        Unspecified = 0,
        [Description("System.Data.SqlClient")]
        MsSql = 1,
        [Description("MySql.Data.MySqlClient")]
        MySql = 2,
        [Description("Oracle.DataAccess.Client")]
        Oracle = 3
    }
}
