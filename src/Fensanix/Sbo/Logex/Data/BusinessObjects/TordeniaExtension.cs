/*
 * Row of TORDENIA_EXT; Dapper maps its properties to the columns of the same names.
 */
using Fensanix.Foundation.Data.Sbo.BusinessObjects;

namespace Fensanix.Sbo.Logex.Data.BusinessObjects
{
    public class TordeniaExtension : SboBusinessObject
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string ExtensionTypeCode { get; set; }
        public string Type { get; set; }
    }
}
