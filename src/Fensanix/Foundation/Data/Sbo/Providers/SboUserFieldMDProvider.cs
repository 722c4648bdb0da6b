/*
 * Creates or updates DI API user fields from the SboColumnDefinitionAttribute on each property of
 * the given types, in the table named by each type's SboTableAttribute. For each column it first
 * looks for an existing field by scanning field ids. It then fills a UserFieldsMD from the
 * attribute and either adds it or updates it. A nonzero result becomes an exception through
 * SboConnection.CheckResult, so the connection must already be open.
 */
using System;
using System.Reflection;
using Fensanix.Foundation.Data.Sbo.Attributes;
using SAPbobsCOM;

namespace Fensanix.Foundation.Data.Sbo.Providers
{
    public class SboUserFieldMDProvider
    {
        private readonly SboConnection m_conn;

        public SboUserFieldMDProvider(SboConnection conn)
        {
            m_conn = conn;
        }

        public void AddUpdateUserFields(params Type[] types)
        {
            foreach (Type type in types)
            {
                // Each type must carry SboTableAttribute; without it GetCustomAttribute gives null
                // and reading Name throws.
                string table = type.GetCustomAttribute<SboTableAttribute>().Name;
                foreach (PropertyInfo property in type.GetProperties())
                {
                    SboColumnDefinitionAttribute column = property.GetCustomAttribute<SboColumnDefinitionAttribute>();
                    if (column == null)
                    {
                        continue;
                    }
                    UserFieldsMD field = (UserFieldsMD)m_conn.Company.GetBusinessObject(BoObjectTypes.oUserFields);
                    // The DI API field name has no U_ prefix, so "U_TORDENIA_TORTATIA_IVAW" is
                    // looked up and stored as "TORDENIA_TORTATIA_IVAW".
                    string name = column.Name.Substring("U_".Length);
                    bool found = false;
                    // Ids are tried from 0 up until a field matches or an id has no field. Because
                    // !found is tested before GetByKey, the object stays loaded on the match. For
                    // example, with fields 0 "A" and 1 "B", looking for "B" stops at id 1.
                    for (int fieldId = 0; !found && field.GetByKey(table, fieldId); fieldId++)
                    {
                        found = field.Name == name;
                    }
                    field.TableName = table;
                    field.Name = name;
                    field.Description = column.Description;
                    field.Type = (BoFieldTypes)column.Type;
                    field.SubType = (BoFldSubTypes)column.SubType;
                    field.EditSize = column.Size;
                    field.Mandatory = column.IsMandatory ? BoYesNoEnum.tYES : BoYesNoEnum.tNO;
                    field.DefaultValue = column.DefaultValue;
                    // An existing field is updated in place; a missing one is added.
                    m_conn.CheckResult(found ? field.Update() : field.Add());
                }
            }
        }
    }
}
