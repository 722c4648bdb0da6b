/*
 * Field types and subtypes carrying the DI API enum values, so SboUserFieldMDProvider casts them
 * to BoFieldTypes and BoFldSubTypes unchanged.
 */
using SAPbobsCOM;

namespace Fensanix.Foundation.Data.Sbo.BusinessObjects.Definitions
{
    public enum SboFieldType
    {
        Alpha = BoFieldTypes.db_Alpha,
        Quantity = BoFieldTypes.db_Float
    }

    public enum SboFieldSubType
    {
        SboNone = BoFldSubTypes.st_None,
        Weight = BoFldSubTypes.st_Measurement
    }
}
