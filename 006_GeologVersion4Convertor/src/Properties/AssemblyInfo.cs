using System.Runtime.CompilerServices;

// The tests reach the export's collection adapters, which a WPF-free run can load.
[assembly: InternalsVisibleTo("Geolog.Tests")]
