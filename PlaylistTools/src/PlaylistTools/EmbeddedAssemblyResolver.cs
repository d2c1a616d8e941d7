/*
 * Loads a companion assembly stored as a packed manifest resource of the running assembly, named
 * by that assembly's simple name plus '&'. The static constructor registers both resolve handlers
 * before it loads that name, so the load itself goes through ResolveAssembly, which unpacks the
 * resource with ResourceUnpacker and loads the bytes. ResolveResources then answers resource
 * lookups from the loaded assembly.
 */
using System;
using System.IO;
using System.Reflection;

namespace PlaylistTools
{
    internal sealed class EmbeddedAssemblyResolver
    {
        private static readonly Assembly _Assembly;

        static EmbeddedAssemblyResolver()
        {
            AppDomain.CurrentDomain.ResourceResolve += new ResolveEventHandler(ResolveResources);
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(ResolveAssembly);
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            string resourceName = GetAssemblyName(executingAssembly);
            _Assembly = Assembly.Load(resourceName);
        }

        /// <summary>
        /// Calling this forces the static constructor to run once, and that constructor does all
        /// the setup.
        /// </summary>
        internal static void Initialize()
        {
        }

        private static Assembly ResolveAssembly(object sender, ResolveEventArgs e)
        {
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            string name = GetAssemblyName(executingAssembly);
            if (e.Name.StartsWith(name))
            {
                Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(name);
                byte[] buffer = ResourceUnpacker.Unpack(0, manifestResourceStream);
                return Assembly.Load(buffer);
            }
            return null;
        }

        private static string GetAssemblyName(Assembly assembly)
        {
            string fullName = assembly.FullName;
            int index = fullName.IndexOf(',');
            if (index >= 0) fullName = fullName.Substring(0, index);
            return fullName + '&';
        }

        private static Assembly ResolveResources(object sender, ResolveEventArgs e)
        {
            if (_Assembly != null)
            {
                foreach (string name in _Assembly.GetManifestResourceNames())
                {
                    if (name == e.Name) return _Assembly;
                }
                return null;
            }
            return _Assembly;
        }
    }
}
