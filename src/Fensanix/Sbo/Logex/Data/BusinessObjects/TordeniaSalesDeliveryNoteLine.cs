/*
 * Delivery note line on table DLN1; with no indexer override, its columns live in the base
 * dictionary.
 */
using Fensanix.Foundation.Data.Sbo.Attributes;
using Fensanix.Foundation.Data.Sbo.BusinessObjects;

namespace Fensanix.Sbo.Logex.Data.BusinessObjects
{
    [SboTable("DLN1")]
    public class TordeniaSalesDeliveryNoteLine : SboBusinessObject
    {
    }
}
