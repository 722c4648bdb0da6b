/*
 * Declares the variable-weight user field of the item table as constants: a one-character alpha
 * field with no subtype and a default of "N". The nested Columns class hides the base Columns with
 * new but derives from it, so the base column definitions stay reachable through it.
 */
using Fensanix.Sbo.Logex.Data.BusinessObjects.Definitions.Tables;
using Fensanix.Foundation.Data.Sbo.BusinessObjects.Definitions;

namespace Fensanix.Sbo.Logex.TORTATIA.BusinessObjects.Definitions.Tables
{
    public class TordeniaItemTableTORTATIA : TordeniaItemTable
    {
        public TordeniaItemTableTORTATIA() { }

        public new class Columns : TordeniaItemTable.Columns
        {
            public Columns() { }
            public static class IsVariableWeight
            {
                public const string NAME = "U_TORDENIA_TORTATIA_IVAW";
                public const string DESCR = "Is variable weight";
                public const SboFieldType TYPE = SboFieldType.Alpha;
                public const int SIZE = 1;
                public const SboFieldSubType SUB_TYPE = SboFieldSubType.SboNone;
                public const string DEFAULT_VALUE = "N";

            }
        }
    }
}
