/*
 * Property attribute describing the user field SboUserFieldMDProvider creates or updates. It gives
 * the field's name with its U_ prefix, which the provider strips, plus description, type, size and
 * subtype. IsMandatory and DefaultValue are set as named arguments.
 */
using System;
using Fensanix.Foundation.Data.Sbo.BusinessObjects.Definitions;

namespace Fensanix.Foundation.Data.Sbo.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class SboColumnDefinitionAttribute : Attribute
    {
        /// <summary>
        /// type and subType are later cast straight to the DI API enums, which works because the
        /// SboFieldType and SboFieldSubType members carry those enums' values.
        /// </summary>
        public SboColumnDefinitionAttribute(string name, string description, SboFieldType type, int size, SboFieldSubType subType)
        {
            Name = name;
            Description = description;
            Type = type;
            Size = size;
            SubType = subType;
        }

        public string Name { get; }
        public string Description { get; }
        public SboFieldType Type { get; }
        public int Size { get; }
        public SboFieldSubType SubType { get; }
        public bool IsMandatory { get; set; }
        public string DefaultValue { get; set; }
        public Type SboBOColumnConverterType { get; set; }
    }
}
