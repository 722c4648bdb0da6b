/*
 * Reads an embedded resource as text; name must be the full manifest resource name.
 */
using System.IO;
using System.Reflection;

namespace Fensanix.Foundation.Resources
{
    public static class ResourceHelper
    {
        public static string ReadResourceContentAsString(Assembly assembly, string name)
        {
            // An unknown name gives a null stream, which the StreamReader constructor rejects.
            using (StreamReader reader = new StreamReader(assembly.GetManifestResourceStream(name)))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
