/*
 * Connection to the SAP Business One company through the DI API. Open builds a Company from the
 * connection-string settings and connects it. CheckResult, ExecuteNonQuery and Dispose all work on
 * that Company, so Open must come first.
 */
using System;
using SAPbobsCOM;

namespace Fensanix.Foundation.Data.Sbo
{
    public class SboConnection : TordeniaDbConnection
    {
        public SboConnection(string connectionString) : base(connectionString) { }

        public Company Company { get; private set; }

        public override void Open()
        {
            // ServerType is prefixed with dst_ to name a BoDataServerTypes member, so
            // ServerType=MSSQL2008 gives dst_MSSQL2008. UseTrusted must parse with bool.Parse,
            // such as True or False.
            Company = new Company
            {
                Server = GetSetting("Server"),
                CompanyDB = GetSetting("CompanyDB"),
                UseTrusted = bool.Parse(GetSetting("UseTrusted")),
                DbUserName = GetSetting("DbUserName"),
                DbPassword = GetSetting("DbPassword"),
                UserName = GetSetting("UserName"),
                Password = GetSetting("Password"),
                DbServerType = Enum.Parse<BoDataServerTypes>("dst_" + GetSetting("ServerType")),
                LicenseServer = GetSetting("LicenseServer")
            };
            CheckResult(Company.Connect());
        }

        /// <summary>
        /// DI API calls report failure as a nonzero int; this turns it into an exception carrying
        /// the company's last error text.
        /// </summary>
        public void CheckResult(int result)
        {
            if (result != 0)
            {
                throw new InvalidOperationException(Company.GetLastErrorDescription());
            }
        }

        /// <summary>
        /// The query runs through a Recordset and any result is discarded.
        /// </summary>
        public override void ExecuteNonQuery(string sql)
        {
            ((Recordset)Company.GetBusinessObject(BoObjectTypes.BoRecordset)).DoQuery(sql);
        }

        /// <summary>
        /// Disconnects only a company that Open created and that is connected; otherwise nothing
        /// happens.
        /// </summary>
        public override void Dispose()
        {
            if (Company != null && Company.Connected)
            {
                Company.Disconnect();
            }
        }
    }
}
