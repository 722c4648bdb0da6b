/*
 * Holds the name OITM that TordeniaItem's SboTable attribute uses.
 */
namespace Fensanix.Sbo.Logex.Data.BusinessObjects.Definitions.Tables
{
    public class TordeniaItemTable
    {
        public const string NAME = "OITM";

        public class Columns
        {
        }
    }
}
