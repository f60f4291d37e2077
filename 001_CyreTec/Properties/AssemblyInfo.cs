using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("CyreTec")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyProduct("Aktualizace aplikace")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("2026.12.18.1")]
[assembly: AssemblyFileVersion("2026.12.18.1")]
[assembly: InternalsVisibleTo("Tests")]
