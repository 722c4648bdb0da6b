/*
 * Wraps a DI API IItems so that subclass properties, such as IsVariableWeight in the tests, reach
 * the item's user fields. The table name OITM tells SboUserFieldMDProvider where the fields of
 * those properties go.
 */
using System;
using Fensanix.Foundation.Data.Sbo.Attributes;
using Fensanix.Foundation.Data.Sbo.BusinessObjects;
using Fensanix.Sbo.Logex.Data.BusinessObjects.Definitions.Tables;
using SAPbobsCOM;

namespace Fensanix.Sbo.Logex.Data.BusinessObjects
{
    /// <summary>
    /// Item whose column values are the user fields of a DI API item.
    /// </summary>
    [SboTable(TordeniaItemTable.NAME)]
    public class TordeniaItem : SboBusinessObject
    {
        private readonly IItems m_item;

        [CLSCompliant(false)]
        protected internal TordeniaItem(IItems item)
        {
            m_item = item;
        }

        /// <summary>
        /// Column names are full user field names with the U_ prefix, such as
        /// U_TORDENIA_TORTATIA_IVAW; nothing is kept in the base dictionary.
        /// </summary>
        public override object this[string columnName]
        {
            get { return m_item.UserFields.Fields.Item(columnName).Value; }
            set { m_item.UserFields.Fields.Item(columnName).Value = value; }
        }
    }
}
