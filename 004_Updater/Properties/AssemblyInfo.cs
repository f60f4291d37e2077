using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Updater")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyProduct("Aktualizace aplikace")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("2023.2.22.1")]
[assembly: AssemblyFileVersion("2023.2.22.1")]
[assembly: InternalsVisibleTo("Tests")]
