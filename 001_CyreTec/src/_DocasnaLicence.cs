// TEMPORARY (issue 6): stands for 003's RalnoRia.ClassLicence.LicenceInfo until 003's ClassLicence.cs is in the 003 build;
// then CyreTec.csproj gets a ProjectReference to ..\003_RalnoRia\RalnoRia.csproj and this file is deleted.
// Only the constructor and field that ClassUpdateAplikace.VerzeAplikace uses; nothing calls it in 001.
namespace RalnoRia
{
    internal class ClassLicence
    {
        public struct LicenceInfo
        {
            public System.DateTime? datSWMDo;
            public LicenceInfo(string _strConnectionString, string _strPasswd3DES) { datSWMDo = null; }
        }
    }
}
