/*
 * Reads one named value from a subkey under HKEY_LOCAL_MACHINE as text, giving an empty string if
 * the key or value cannot be read.
 */
namespace Updater
{
    class ClassSpolecneMetody
    {
		//Funkce vrací hodnotu nastavení z registru HKLM, zadaného subkey a value
		public static string HodnotaRegistruHKLM(string strSubkey, string strValue)
		{
			string strHodnotaRegistru = string.Empty;

			Microsoft.Win32.RegistryKey RKHodnota = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(strSubkey);
			if (RKHodnota != null)
			{
				try
				{
					// A missing value makes GetValue return null, so ToString throws and the catch
					// turns that into an empty string.
					strHodnotaRegistru = RKHodnota.GetValue(strValue).ToString();
				}
				catch
				{
					strHodnotaRegistru = string.Empty;
				}
				finally
				{
					RKHodnota.Close();
				}
			}
			else
			{
				strHodnotaRegistru = string.Empty;
			}

			return strHodnotaRegistru;
		}
	}
}
