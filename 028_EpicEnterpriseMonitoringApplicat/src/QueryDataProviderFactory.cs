/*
 * Chooses the query provider for a database engine, returning null for an unknown engine instead
 * of throwing.
 */
using System;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    public class QueryDataProviderFactory
    {
        public static IQueryDataProvider Build(DatabaseEngine dbEngine, string connectionString)
        {
            switch (dbEngine)
            {
                case DatabaseEngine.MS:
                    return new MsSqlQueryDataProvider(connectionString);
                case DatabaseEngine.Oracle:
                    return new OracleDataProvider(connectionString);
                default:
                    return null;
            }
        }

        public static IQueryDataProvider Build(int engineID, string connectionString)
        {
            // Rejects numbers that are not enum members, so 3 gives null; 1 and 2 match the engine
            // numbers used by ConnectionStringFactory.
            if (Enum.IsDefined(typeof(DatabaseEngine), engineID))
            {
                return Build((DatabaseEngine)engineID, connectionString);
            }
            return null;
        }

        public enum DatabaseEngine
        {
            MS = 1,
            Oracle = 2
        }
    }
}
