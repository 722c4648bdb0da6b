/*
 * Logs a SQL script at info level before running it on either connection type, so a failing script
 * is already in the log.
 */
using Fensanix.Foundation.Diagnostics;

namespace Fensanix.Foundation.Data.Sbo.Utilities
{
    public static class SboRecordsetHelper
    {
        public static void RunSqlScript(ILog log, string sql, TordeniaDbConnection conn)
        {
            log.Info(sql);
            conn.ExecuteNonQuery(sql);
        }
    }
}
