using System.Reflection;
using System.Windows;

// The program's name, version and copyright as the About window and the window caption show them.
[assembly: AssemblyProduct("Geolog")]
[assembly: AssemblyTitle("Geolog")]
[assembly: AssemblyCompany("")]
[assembly: AssemblyCopyright("")]
[assembly: AssemblyVersion("5.0.0.0")]
[assembly: AssemblyFileVersion("5.0.0.0")]
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
