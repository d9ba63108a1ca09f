// Stand-in for Telerik UI for WinForms: the themes and the spell checker; theme packages are read and named, not applied.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;

namespace Telerik.WinControls
{
    /// <summary>
    /// Keeps the names of the theme packages that were loaded and the application's theme name.
    /// No theme engine is rebuilt: a package is only checked to exist, and the controls draw
    /// themselves in the plain Windows Forms look whatever the theme.
    /// </summary>
    public static partial class ThemeResolutionService
    {
        private static readonly List<string> loadedPackages = new List<string>();

        /// <summary>The theme every control uses unless it names its own.</summary>
        public static string ApplicationThemeName { get; set; }

        /// <summary>Loads a theme package from a file; false when the file is not there.</summary>
        public static bool LoadPackageFile(string filePath)
        {
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath)) return false;
            loadedPackages.Add(Path.GetFileNameWithoutExtension(filePath));
            return true;
        }

        /// <summary>
        /// Loads a theme package embedded as a resource ("Namespace.File.tssp") of the calling
        /// assembly (or any loaded one); false when no assembly has it.
        /// </summary>
        public static bool LoadPackageResource(string resourcePath)
        {
            if (string.IsNullOrEmpty(resourcePath)) return false;
            List<Assembly> assemblies = new List<Assembly> { Assembly.GetCallingAssembly() };
            assemblies.AddRange(AppDomain.CurrentDomain.GetAssemblies());
            foreach (Assembly assembly in assemblies)
            {
                if (assembly.IsDynamic) continue;
                try
                {
                    if (Array.IndexOf(assembly.GetManifestResourceNames(), resourcePath) >= 0)
                    {
                        loadedPackages.Add(resourcePath);
                        return true;
                    }
                }
                catch (NotSupportedException) { }
            }
            return false;
        }
    }
}

namespace Telerik.WinControls.UI.SpellChecker
{
    /// <summary>How a spell checker goes through a text.</summary>
    public enum SpellCheckMode { WordByWord, AllAtOnce }
}

namespace Telerik.WinControls.UI
{
    /// <summary>A spell checker component; the stand-in checks nothing.</summary>
    public partial class RadSpellChecker : Component
    {
        public RadSpellChecker() { }
        public RadSpellChecker(IContainer container) { if (container != null) container.Add(this); }

        public SpellChecker.SpellCheckMode SpellCheckMode { get; set; }
    }
}
