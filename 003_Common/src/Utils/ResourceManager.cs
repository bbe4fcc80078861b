using System;
using System.IO;
using System.Reflection;
using Common.Properties;

namespace Common.Utils
{
    public static class ResourceManager
    {
        /// <summary>
        /// Throws ArgumentException when the resource name is not found.
        /// </summary>
        public static void Extract(Assembly assembly, string name, string path)
        {
            using (Stream st = assembly.GetManifestResourceStream(name))
            {
                if (st == null)
                {
                    throw new ArgumentException(Resources.ResourceIsNotExist, name);
                }

                // Create truncates, so no bytes past the new length are left behind when
                // the existing file is longer.
                using (FileStream fs = File.Create(path))
                {
                    st.CopyTo(fs);
                }
            }
        }
    }
}
