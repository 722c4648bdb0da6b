/*
 * Opens the add-on database with Npgsql and runs SQL on it through Dapper. Providers use the
 * Connection property directly, so Open must be called before them.
 */
using Dapper;
using Npgsql;

namespace Fensanix.Foundation.Data.Sbo
{
    /// <summary>
    /// Direct connection to the add-on database; it enlists in the ambient transaction scope.
    /// </summary>
    public class TordeniaDbConnectionSql : TordeniaDbConnection
    {
        public TordeniaDbConnectionSql(string connectionString) : base(connectionString) { }

        public NpgsqlConnection Connection { get; private set; }

        public override void Open()
        {
            // The database name comes from ExtraDb rather than CompanyDB; host and credentials are
            // the same settings the company connection uses.
            Connection = new NpgsqlConnection($"Host={GetSetting("Server")};Database={GetSetting("ExtraDb")};Username={GetSetting("DbUserName")};Password={GetSetting("DbPassword")}");
            Connection.Open();
        }

        public override void ExecuteNonQuery(string sql)
        {
            Connection.Execute(sql);
        }

        public override void Dispose()
        {
            Connection.Dispose();
        }
    }
}
