/*
 * Builds "Namespace.Type, AssemblyName", an assembly-qualified name without version, culture or
 * key.
 */
using System;

namespace Fensanix.Foundation.Reflection
{
    public static class ReflectionHelper
    {
        public static string GetTypeAndAssemblyName(Type type)
        {
            return type.FullName + ", " + type.Assembly.GetName().Name;
        }
    }
}
