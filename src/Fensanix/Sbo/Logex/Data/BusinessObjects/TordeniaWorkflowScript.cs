/*
 * Row of TORDENIA_WFSC: a script's C# source and the assembly compiled from it, keyed by an
 * InternalKey the database assigns.
 */
using Fensanix.Foundation.Data.Sbo.BusinessObjects;

namespace Fensanix.Sbo.Logex.Data.BusinessObjects
{
    public class TordeniaWorkflowScript : SboBusinessObject
    {
        public int InternalKey { get; set; }
        public string Name { get; set; }
        public string ExecutionType { get; set; }
        public string Source { get; set; }
        /// <summary>
        /// DLL bytes emitted by the compiler, set only after a successful build.
        /// </summary>
        public byte[] Assembly { get; set; }
    }
}
