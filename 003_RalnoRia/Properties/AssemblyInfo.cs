using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("RalnoRia")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyProduct("Docházkový systém")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("2026.12.18.1")]
[assembly: AssemblyFileVersion("2026.12.18.1")]
[assembly: InternalsVisibleTo("Tests")]
[assembly: InternalsVisibleTo("CyreTec")]
