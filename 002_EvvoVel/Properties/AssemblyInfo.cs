using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("EvvoVel")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyProduct("Průvodce konfigurací")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("2022.2.1.1")]
[assembly: AssemblyFileVersion("2022.2.1.1")]
[assembly: InternalsVisibleTo("Tests")]
