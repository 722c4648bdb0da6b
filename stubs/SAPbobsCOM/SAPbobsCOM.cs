// Stand-in for the SAP Business One DI API: only what the project calls, on the PostgreSQL company database.
using System.Collections.Generic;
using Dapper;
using Npgsql;

namespace SAPbobsCOM
{
    public enum BoDataServerTypes { dst_MSSQL2008 }
    public enum BoObjectTypes { oUserFields, BoRecordset }
    public enum BoFieldTypes { db_Alpha, db_Float }
    public enum BoFldSubTypes { st_None, st_Measurement }
    public enum BoYesNoEnum { tNO, tYES }

    public class Company
    {
        private NpgsqlConnection m_connection;
        private string m_lastError = "";

        public string Server;
        public string CompanyDB;
        public bool UseTrusted;
        public string DbUserName;
        public string DbPassword;
        public string UserName;
        public string Password;
        public BoDataServerTypes DbServerType;
        public string LicenseServer;
        public bool Connected => m_connection != null;

        // Its own connection stays outside the caller's transactions, as the DI API's does.
        public int Connect()
        {
            // This Connect ignores UseTrusted, UserName, Password, DbServerType and LicenseServer
            // and opens PostgreSQL directly, whereas the DI API logs in to the company with them.
            NpgsqlConnection connection = new NpgsqlConnection($"Host={Server};Database={CompanyDB};Username={DbUserName};Password={DbPassword};Enlist=false");
            try
            {
                connection.Open();
            }
            catch (NpgsqlException ex)
            {
                m_lastError = ex.Message;
                return -1;
            }
            m_connection = connection;
            return 0;
        }

        public void Disconnect()
        {
            m_connection.Dispose();
            m_connection = null;
        }

        public string GetLastErrorDescription() => m_lastError;

        public object GetBusinessObject(BoObjectTypes type) => type == BoObjectTypes.oUserFields ? new UserFieldsMD(m_connection) : new Recordset(m_connection);
    }

    public class Recordset
    {
        private readonly NpgsqlConnection m_connection;

        internal Recordset(NpgsqlConnection connection) { m_connection = connection; }

        public void DoQuery(string queryStr) => m_connection.Execute(queryStr);
    }

    // A user field: a row of CUFD and the column U_Name of its table.
    public class UserFieldsMD
    {
        private readonly NpgsqlConnection m_connection;

        internal UserFieldsMD(NpgsqlConnection connection) { m_connection = connection; }

        public string TableName { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public BoFieldTypes Type { get; set; }
        public BoFldSubTypes SubType { get; set; }
        public int EditSize { get; set; }
        public BoYesNoEnum Mandatory { get; set; }
        public string DefaultValue { get; set; }

        public bool GetByKey(string tableName, int fieldID)
        {
            Name = m_connection.QuerySingleOrDefault<string>("SELECT AliasID FROM CUFD WHERE TableID = @tableName AND FieldID = @fieldID", new { tableName, fieldID });
            TableName = tableName;
            return Name != null;
        }

        public int Add()
        {
            m_connection.Execute($"ALTER TABLE {TableName} ADD COLUMN U_{Name} " + (Type == BoFieldTypes.db_Alpha ? $"varchar({EditSize})" : "numeric(19, 6)"));
            if (DefaultValue != null)
            {
                m_connection.Execute($"UPDATE {TableName} SET U_{Name} = @DefaultValue", this);
            }
            m_connection.Execute("INSERT INTO CUFD (TableID, FieldID, AliasID, Descr) SELECT @TableName, COALESCE(MAX(FieldID) + 1, 0), @Name, @Description FROM CUFD WHERE TableID = @TableName", this);
            return 0;
        }

        public int Update()
        {
            // Only the description changes here, whereas the DI API's Update also applies changed
            // size, type and other field properties.
            m_connection.Execute("UPDATE CUFD SET Descr = @Description WHERE TableID = @TableName AND AliasID = @Name", this);
            return 0;
        }
    }

    public interface IItems
    {
        UserFields UserFields { get; }
    }

    public class Items : IItems
    {
        public UserFields UserFields { get; } = new UserFields();
    }

    public class UserFields
    {
        public Fields Fields { get; } = new Fields();
    }

    public class Fields
    {
        private readonly Dictionary<string, Field> m_fields = new Dictionary<string, Field>();

        /// <summary>
        /// An unknown name creates an empty field here, while the DI API throws for a field that
        /// does not exist.
        /// </summary>
        public Field Item(object index)
        {
            if (!m_fields.TryGetValue((string)index, out Field field))
            {
                m_fields[(string)index] = field = new Field();
            }
            return field;
        }
    }

    public class Field
    {
        public object Value { get; set; } = "";
    }
}
