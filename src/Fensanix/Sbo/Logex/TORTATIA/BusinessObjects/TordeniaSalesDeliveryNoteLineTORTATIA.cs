/*
 * Adds a total weight property to the sales delivery note line business object. Its attribute maps
 * it to the quantity user field with weight subtype from the table definition class. Unlike the
 * item flag, this attribute gives no converter, mandatory flag or default. The setup program
 * passes this type to AddUpdateUserFields so the field is created.
 */
using SAPbobsCOM;
using Fensanix.Foundation.Data.Sbo.Attributes;
using System;
using Fensanix.Sbo.Logex.Data.BusinessObjects;
using Fensanix.Foundation.Data.Sbo.BusinessObjects.Definitions;

namespace Fensanix.Sbo.Logex.TORTATIA.BusinessObjects
{
    public class TordeniaSalesDeliveryNoteLineTORTATIA : TordeniaSalesDeliveryNoteLine
    {
        [SboColumnDefinition(Definitions.Tables.TordeniaSalesDeliveryNoteLineTableTORTATIA.Columns.WeightTORTATIA.NAME, Definitions.Tables.TordeniaSalesDeliveryNoteLineTableTORTATIA.Columns.WeightTORTATIA.DESCR, Definitions.Tables.TordeniaSalesDeliveryNoteLineTableTORTATIA.Columns.WeightTORTATIA.TYPE, Definitions.Tables.TordeniaSalesDeliveryNoteLineTableTORTATIA.Columns.WeightTORTATIA.SIZE, Definitions.Tables.TordeniaSalesDeliveryNoteLineTableTORTATIA.Columns.WeightTORTATIA.SUB_TYPE)]
        public double WeightTORTATIA
        {
            get { return Convert.ToDouble(this[Definitions.Tables.TordeniaSalesDeliveryNoteLineTableTORTATIA.Columns.WeightTORTATIA.NAME]); }
            // The double is stored as given, with no conversion in this setter.
            set { this[Definitions.Tables.TordeniaSalesDeliveryNoteLineTableTORTATIA.Columns.WeightTORTATIA.NAME] = value; }
        }
    }
}
