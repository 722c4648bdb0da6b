/*
 * Base business object keeping column values in a dictionary; subclasses such as TordeniaItem
 * override the indexer to keep them elsewhere.
 */
using System;
using System.Collections.Generic;

namespace Fensanix.Foundation.Data.Sbo.BusinessObjects
{
    public class SboBusinessObject : IDisposable
    {
        private readonly Dictionary<string, object> m_values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public virtual object this[string columnName]
        {
            // A column never set reads as null instead of throwing, and names match ignoring case,
            // so "u_a" and "U_A" are one column.
            get { return m_values.GetValueOrDefault(columnName); }
            set { m_values[columnName] = value; }
        }

        public virtual void Dispose()
        {
        }
    }
}
