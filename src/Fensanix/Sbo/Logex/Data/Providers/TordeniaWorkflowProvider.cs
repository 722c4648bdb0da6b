/*
 * Looks up a workflow by name in TORDENIA_WF through the add-on connection.
 */
using Dapper;
using Fensanix.Foundation.Data.Sbo;
using Fensanix.Sbo.Logex.Data.BusinessObjects;

namespace Fensanix.Sbo.Logex.Data.Providers
{
    public class TordeniaWorkflowProvider
    {
        private readonly TordeniaDbConnectionSql m_conn;

        public TordeniaWorkflowProvider(TordeniaDbConnectionSql conn)
        {
            m_conn = conn;
        }

        public TordeniaWorkflow GetWorkflowByName(string name)
        {
            // Only ObjType and InternalKey are selected. An unknown name gives null, and a name on
            // more than one row makes Dapper throw.
            return m_conn.Connection.QuerySingleOrDefault<TordeniaWorkflow>("SELECT ObjType, InternalKey FROM TORDENIA_WF WHERE Name = @name", new { name });
        }
    }
}
