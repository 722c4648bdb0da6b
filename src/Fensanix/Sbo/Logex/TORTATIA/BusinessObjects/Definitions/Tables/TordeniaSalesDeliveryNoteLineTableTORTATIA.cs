/*
 * Holds the delivery note line table's name and description, plus the constants for its total
 * weight user field, which is a quantity field with a weight subtype. Unlike the item table
 * definition, this class is static and has no base, so it exposes only what it declares here.
 */
using Fensanix.Sbo.Logex.Data.BusinessObjects.Definitions.Tables;
using Fensanix.Foundation.Data.Sbo.BusinessObjects.Definitions;

namespace Fensanix.Sbo.Logex.TORTATIA.BusinessObjects.Definitions.Tables
{
    public static class TordeniaSalesDeliveryNoteLineTableTORTATIA
    {
        public const string NAME = "DLN1";
        public const string DESCR = "Sales delivery note line";

        public static class Columns
        {
            public static class WeightTORTATIA
            {
                public const string NAME = "U_TORDENIA_TORTATIA_TOWE";
                public const string DESCR = "Total weight";
                public const SboFieldType TYPE = SboFieldType.Quantity;
                public const int SIZE = 0;
                public const SboFieldSubType SUB_TYPE = SboFieldSubType.Weight;
            }
        }
    }
}
