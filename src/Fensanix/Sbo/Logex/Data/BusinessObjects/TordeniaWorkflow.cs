/*
 * Workflow that Dapper fills from the ObjType and InternalKey columns of TORDENIA_WF.
 */
using Fensanix.Foundation.Data.Sbo.BusinessObjects;

namespace Fensanix.Sbo.Logex.Data.BusinessObjects
{
    public class TordeniaWorkflow : SboBusinessObject
    {
        public string ObjType { get; set; }
        public int InternalKey { get; set; }
    }
}
