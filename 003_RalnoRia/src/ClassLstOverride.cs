/*
 * Defines small item types that each pair a numeric ID with a display text for Windows Forms list
 * controls. Each ToString returns the text field, and that text is what a ListBox or ComboBox
 * shows for an item by default. The outer class holds no state and only groups the nested types.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;
using System.Security.Cryptography;
using Microsoft.Win32;

using FastReport;
using mirator;

namespace RalnoRia;

class ClassLstOverride
{
		public ClassLstOverride()
		{

		}

		public class lstZamestnanec
		{
				public int intZamestnanecID;
				public string strZamestnanecJmeno;

				public lstZamestnanec(int _ZamestnanecID, string _ZamestnanecJmeno)
				{
						intZamestnanecID = _ZamestnanecID;
						strZamestnanecJmeno = _ZamestnanecJmeno;
				}

				/// <summary>
				/// This calls ToString on the stored name, so a null name given to the constructor
				/// makes it throw a NullReferenceException instead of showing an empty entry.
				/// </summary>
				public override string ToString()
				{
						return strZamestnanecJmeno.ToString();
				}
		}

		public class lstTypPrichoduOdchodu
		{
				public int intTypPrichoduOdchoduID;
				public string strTypPrichoduOdchodu;

				public lstTypPrichoduOdchodu(int _TypPrichoduOdchoduID, string _TypPrichoduOdchodu)
				{
						intTypPrichoduOdchoduID = _TypPrichoduOdchoduID;
						strTypPrichoduOdchodu = _TypPrichoduOdchodu;
				}

				public override string ToString()
				{
						return strTypPrichoduOdchodu.ToString();
				}
		}

		public class lstDruhAbsence
		{
				public int intDruhAbsenceID;
				public string strDruhAbsence;
				/// <summary>
				/// This third value is stored with the ID and the text. ToString ignores it, so it
				/// matters only to code that reads the field directly.
				/// </summary>
				public int intTypDilciAbsence;

				public lstDruhAbsence(int _DruhAbsenceID, string _DruhAbsence, int _intTypDilciAbsence)
				{
						intDruhAbsenceID = _DruhAbsenceID;
						strDruhAbsence = _DruhAbsence;
						intTypDilciAbsence = _intTypDilciAbsence;
				}

				public override string ToString()
				{
						return strDruhAbsence.ToString();
				}
		}

		public class lstFirmaOddeleni
		{
				public int intFirmaOddeleniID;
				public string strFirmaOddeleni;

				public lstFirmaOddeleni(int _FirmaOddeleniID, string _FirmaOddeleni)
				{
						intFirmaOddeleniID = _FirmaOddeleniID;
						strFirmaOddeleni = _FirmaOddeleni;
				}

				public override string ToString()
				{
						return strFirmaOddeleni.ToString();
				}
		}

		public class lstUzivatel
		{
				public int intUzivatelID;
				public string strUzivatelJmeno;

				public lstUzivatel(int _UzivatelID, string _UzivatelJmeno)
				{
						intUzivatelID = _UzivatelID;
						strUzivatelJmeno = _UzivatelJmeno;
				}

				public override string ToString()
				{
						return strUzivatelJmeno.ToString();
				}
		}
		public class lstMesic
		{
				/// <summary>
				/// This holds whatever number the caller passes, because the constructor does not
				/// check it against a 1 to 12 range.
				/// </summary>
				public int intMesicID;
				public string strMesicNazev;

				public lstMesic(int _MesicID, string _MesiceNazev)
				{
						intMesicID = _MesicID;
						strMesicNazev = _MesiceNazev;
				}

				public override string ToString()
				{
						return strMesicNazev.ToString();
				}
		}
}
