/*
 * Names the table, such as OITM or DLN1, that gets the user fields for the marked class's
 * properties.
 */
using System;

namespace Fensanix.Foundation.Data.Sbo.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class SboTableAttribute : Attribute
    {
        public SboTableAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
