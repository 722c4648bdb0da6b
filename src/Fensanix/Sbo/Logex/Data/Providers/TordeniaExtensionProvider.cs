/*
 * Reads and writes TORDENIA_EXT rows through the add-on connection. Dapper binds each @Name
 * parameter to the extension property of that name.
 */
using Dapper;
using Fensanix.Foundation.Data.Sbo;
using Fensanix.Sbo.Logex.Data.BusinessObjects;

namespace Fensanix.Sbo.Logex.Data.Providers
{
    public class TordeniaExtensionProvider
    {
        private readonly TordeniaDbConnectionSql m_conn;

        public TordeniaExtensionProvider(TordeniaDbConnectionSql conn)
        {
            m_conn = conn;
        }

        public TordeniaExtension GetNewBO()
        {
            return new TordeniaExtension();
        }

        public TordeniaExtension GetBO(string code)
        {
            // Gives null when no row has this code; Dapper throws if more than one does.
            return m_conn.Connection.QuerySingleOrDefault<TordeniaExtension>("SELECT * FROM TORDENIA_EXT WHERE Code = @code", new { code });
        }

        public void AddBO(TordeniaExtension extension)
        {
            m_conn.Connection.Execute("INSERT INTO TORDENIA_EXT (Code, Name, ExtensionTypeCode, Type) VALUES (@Code, @Name, @ExtensionTypeCode, @Type)", extension);
        }

        public void UpdateBO(TordeniaExtension extension, bool addIfMissing, bool reload)
        {
            // Execute returns the number of rows changed, so 0 means no row has this Code. With
            // addIfMissing, the extension is then inserted instead.
            if (m_conn.Connection.Execute("UPDATE TORDENIA_EXT SET Name = @Name, ExtensionTypeCode = @ExtensionTypeCode, Type = @Type WHERE Code = @Code", extension) == 0 && addIfMissing)
            {
                AddBO(extension);
            }
            // Reload copies the stored values back onto the object, so the row must exist here.
            // That holds when the update matched or addIfMissing inserted it; otherwise GetBO
            // returns null.
            if (reload)
            {
                TordeniaExtension stored = GetBO(extension.Code);
                extension.Name = stored.Name;
                extension.ExtensionTypeCode = stored.ExtensionTypeCode;
                extension.Type = stored.Type;
            }
        }
    }
}
