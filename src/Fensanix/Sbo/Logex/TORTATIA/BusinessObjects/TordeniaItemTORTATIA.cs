/*
 * Extends the item business object with a variable-weight flag stored in a user field. The setup
 * program passes this type to AddUpdateUserFields. The attribute supplies the field's name,
 * description, type, size and subtype from the table definition constants. It also marks the field
 * mandatory with the default "N" and names a boolean converter. The property reads and writes the
 * raw string through the indexer.
 */
using Fensanix.Foundation.Data.Sbo.Attributes;
using System;

using SAPbobsCOM;
using Fensanix.Sbo.Logex.Data.BusinessObjects;
using Fensanix.Foundation.Data.Sbo.BusinessObjects.Convertors;
using Fensanix.Foundation.Data.Sbo.BusinessObjects.Definitions;

namespace Fensanix.Sbo.Logex.TORTATIA.BusinessObjects
{
    public class TordeniaItemTORTATIA : TordeniaItem
    {
        

        [CLSCompliant(false)]
        protected internal TordeniaItemTORTATIA(IItems item) : base(item) { }
        [SboColumnDefinition(Definitions.Tables.TordeniaItemTableTORTATIA.Columns.IsVariableWeight.NAME, Definitions.Tables.TordeniaItemTableTORTATIA.Columns.IsVariableWeight.DESCR, Definitions.Tables.TordeniaItemTableTORTATIA.Columns.IsVariableWeight.TYPE,
         Definitions.Tables.TordeniaItemTableTORTATIA.Columns.IsVariableWeight.SIZE, Definitions.Tables.TordeniaItemTableTORTATIA.Columns.IsVariableWeight.SUB_TYPE, IsMandatory = true, DefaultValue = Definitions.Tables.TordeniaItemTableTORTATIA.Columns.IsVariableWeight.DEFAULT_VALUE, SboBOColumnConverterType = typeof(SboBooleanConvertor))]
        public bool IsVariableWeight
        {
            // Only an exact "Y" reads as true. Any other stored value, such as "N" or "y", reads
            // as false.
            get { return ((string)this[Definitions.Tables.TordeniaItemTableTORTATIA.Columns.IsVariableWeight.NAME]).Equals("Y"); }
            // Writes only "Y" or "N", which matches the default "N" in the column definition.
            set { this[Definitions.Tables.TordeniaItemTableTORTATIA.Columns.IsVariableWeight.NAME] = (value ? "Y" : "N"); }
        }



    }

}
