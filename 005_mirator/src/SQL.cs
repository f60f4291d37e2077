#region using

using System;

#endregion

namespace mirator
{
	/// <summary>
	/// Functions for work with SQL
	/// </summary>
	public class SQL
	{
		/// <summary>
		/// convert datetime na short date oddelovac carka
		/// </summary>
		/// <param name="datDate"></param>
		/// <param name="bolAllowNull"></param>
		/// <returns></returns>
		public static string DateTimeToShortDateSQL(DateTime? datDate, bool bolAllowNull, bool bolPridejCarkuZa)
		{
			// null
			string strTime = string.Empty;

			// mam datum
			if (datDate != null)
			{
				// convertuji
				try
				{
					// vyplnim cas
					strTime = string.Format("{0:yyyy-MM-dd}", datDate);
					strTime = "'" + strTime + "'";
				}
				catch
				{
					// nastaveni null vypnuto
					if (bolAllowNull == true)
					{
						// vyplnim cas null
						strTime = "Null";
					}
					else
					{
						// vyplnim cas
						strTime = string.Format("{0:yyyy-MM-dd}", DateTime.MinValue);
						strTime = "'" + strTime + "'";
					}
				}
			}
			else
			{
				// nastaveni null vypnuto
				if (bolAllowNull == true)
				{
					// vyplnim cas null
					strTime = "Null";
				}
				else
				{
					// vyplnim cas
					strTime = string.Format("{0:yyyy-MM-dd}", DateTime.MinValue);
					strTime = "'" + strTime + "'";
				}
			}

			// mam pridat za datum jeste carku
			if (bolPridejCarkuZa)
				strTime = strTime + ", ";

			// vraceni vystupni hodnoty
			return strTime;
		}

		/// <summary>
		/// convert datetime na long date oddelovac carka
		/// </summary>
		/// <param name="datDate"></param>
		/// <param name="bolAllowNull"></param>
		/// <returns></returns>
		public static string DatetimeToLongDateSQL(DateTime? datDate, bool bolAllowNull, bool bolPridejCarkuZa)
		{
			// null
			string strTime = string.Empty;

			// mam datum
			if (datDate != null)
			{
				// convertuji
				try
				{
					// vyplnim cas
					strTime = string.Format("{0:yyyy-MM-dd HH:mm:ss}", datDate);
					strTime = "'" + strTime + "'";
				}
				catch
				{
					// nastaveni null vypnuto
					if (bolAllowNull == true)
					{
						// vyplnim cas null
						strTime = "Null";
					}
					else
					{
						// vyplnim cas
						strTime = string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.MinValue);
						strTime = "'" + strTime + "'";
					}
				}
			}
			else
			{
				// nastaveni null vypnuto
				if (bolAllowNull == true)
				{
					// vyplnim cas null
					strTime = "Null";
				}
				else
				{
					// vyplnim cas
					strTime = string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.MinValue);
					strTime = "'" + strTime + "'";
				}
			}

			// mam pridat za datum jeste carku
			if (bolPridejCarkuZa)
				strTime = strTime + ", ";

			// vraceni vystupni hodnoty
			return strTime;
		}

		/// <summary>
		/// convert string na short date oddelovac carka
		/// </summary>
		/// <param name="strDate"></param>
		/// <param name="bolAllowNull"></param>
		/// <returns></returns>
		public static string DateTimeAsStringToShortDateSQL(string strDate, bool bolAllowNull, bool bolPridejCarkuZa)
		{
			// convert string to datetime
			DateTime datDate;
			string strTime = string.Empty;

			// mam datum
			if (!string.IsNullOrEmpty(strDate))
			{
				// convertuji
				try
				{
					// convert
					datDate = Convert.ToDateTime(strDate);

					// vyplnim cas
					strTime = string.Format("{0:yyyy-MM-dd}", datDate);
					strTime = "'" + strTime + "'";
				}
				catch
				{
					// nastaveni null vypnuto
					if (bolAllowNull == true)
					{
						// vyplnim cas null
						strTime = "Null";
					}
					else
					{
						// vyplnim cas
						strTime = string.Format("{0:yyyy-MM-dd}", DateTime.MinValue);
						strTime = "'" + strTime + "'";
					}
				}
			}
			else
			{
				// nastaveni null vypnuto
				if (bolAllowNull == true)
				{
					// vyplnim cas null
					strTime = "Null";
				}
				else
				{
					// vyplnim cas
					strTime = string.Format("{0:yyyy-MM-dd}", DateTime.MinValue);
					strTime = "'" + strTime + "'";
				}
			}

			// mam pridat za datum jeste carku
			if (bolPridejCarkuZa)
				strTime = strTime + ", ";

			// vraceni vystupni hodnoty
			return strTime;
		}

		/// <summary>
		/// convert string na long date oddelovac carka
		/// </summary>
		/// <param name="strDate"></param>
		/// <param name="bolAllowNull"></param>
		/// <returns></returns>
		public static string DateTimeAsStringToLongDateSQL(string strDate, bool bolAllowNull, bool bolPridejCarkuZa)
		{
			// convert string to datetime
			DateTime datDate;
			string strTime = string.Empty;

			// mam datum
			if (!string.IsNullOrEmpty(strDate))
			{
				// convertuji
				try
				{
					// convert
					datDate = Convert.ToDateTime(strDate);

					// vyplnim cas
					strTime = string.Format("{0:yyyy-MM-dd HH:mm:ss}", datDate);
					strTime = "'" + strTime + "'";
				}
				catch
				{
					// nastaveni null vypnuto
					if (bolAllowNull == true)
					{
						// vyplnim cas null
						strTime = "Null";
					}
					else
					{
						// vyplnim cas
						strTime = string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.MinValue);
						strTime = "'" + strTime + "'";
					}
				}
			}
			else
			{
				// nastaveni null vypnuto
				if (bolAllowNull == true)
				{
					// vyplnim cas null
					strTime = "Null";
				}
				else
				{
					// vyplnim cas
					strTime = string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.MinValue);
					strTime = "'" + strTime + "'";
				}
			}

			// mam pridat za datum jeste carku
			if (bolPridejCarkuZa)
				strTime = strTime + ", ";

			// vraceni vystupni hodnoty
			return strTime;
		}

		/// <summary>
		/// prevod cisla na string formatu sql a pridat carku neco za cislo
		/// </summary>
		/// <param name="dblCislo"></param>
		/// <param name="bolAllowNull"></param>
		/// <returns></returns>
		public static string DoubleToSQL(double? dblCislo, bool bolAllowNull, bool bolPridejCarkuZa)
		{
			// convertuji
			string strCislo = string.Empty;

			// null
			if (dblCislo != null)
			{
				// prevod
				try
				{
					// vyplnim
					strCislo = dblCislo.ToString().Replace(",", ".");
					strCislo = "'" + strCislo + "'";
				}
				catch
				{
					if (bolAllowNull == true)
					{
						strCislo = "Null";
					}
					else
					{
						strCislo = "'0'";
					}
				}
			}
			else
			{
				if (bolAllowNull == true)
				{
					strCislo = "Null";
				}
				else
				{
					strCislo = "'0'";
				}
			}

			// mam pridat za cislem jeste carku
			if (bolPridejCarkuZa)
				strCislo = strCislo + ", ";

			// vysledek
			return strCislo;
		}

		/// <summary>
		/// prevod cisla na string formatu sql a pridat carku neco za cislo
		/// </summary>
		/// <param name="decCislo"></param>
		/// <param name="bolAllowNull"></param>
		/// <returns></returns>
		public static string DecimalToSQL(decimal? decCislo, bool bolAllowNull, bool bolPridejCarkuZa)
		{
			// convertuji
			string strCislo = string.Empty;

			// null
			if (decCislo != null)
			{
				// prevod
				try
				{
					// vyplnim
					strCislo = decCislo.ToString().Replace(",", ".");
					strCislo = "'" + strCislo + "'";
				}
				catch
				{
					if (bolAllowNull == true)
					{
						strCislo = "Null";
					}
					else
					{
						strCislo = "'0'";
					}
				}
			}
			else
			{
				if (bolAllowNull == true)
				{
					strCislo = "Null";
				}
				else
				{
					strCislo = "'0'";
				}
			}

			// mam pridat za cislem jeste carku
			if (bolPridejCarkuZa)
				strCislo = strCislo + ", ";

			// vysledek
			return strCislo;
		}

		/// <summary>
		/// prevod cisla na string formatu sql a pridat carku neco za cislo
		/// </summary>
		/// <param name="decCislo"></param>
		/// <param name="bolAllowNull"></param>
		/// <returns></returns>
		public static string DecimalToSQL2(decimal? decCislo, bool bolAllowNull, bool bolPridejCarkuZa, bool bolMSAccess)
		{
			// convertuji
			string strCislo = string.Empty;

			// null
			if (decCislo != null)
			{
				// prevod
				try
				{
					// onejsem bod
					if (bolMSAccess)
					{
						// vyplnim
						strCislo = decCislo.ToString().Replace(".", ",");
					}
					else
					{
						// vyplnim
						strCislo = decCislo.ToString().Replace(",", ".");
					}
					strCislo = "'" + strCislo + "'";
				}
				catch
				{
					if (bolAllowNull == true)
					{
						strCislo = "Null";
					}
					else
					{
						strCislo = "'0'";
					}
				}
			}
			else
			{
				if (bolAllowNull == true)
				{
					strCislo = "Null";
				}
				else
				{
					strCislo = "'0'";
				}
			}

			// mam pridat za cislem jeste carku
			if (bolPridejCarkuZa)
				strCislo = strCislo + ", ";

			// vysledek
			return strCislo;
		}

		/// <summary>
		/// convert bool to sql a pridat carku za
		/// </summary>
		/// <param name="bolHodnota"></param>
		/// <param name="bolAllowNull"></param>
		/// <returns></returns>
		public static string BoolToSQL(bool? bolHodnota, bool bolAllowNull, bool bolPridejCarkuZa)
		{
            // vyplnim outpu
            string strVyraz;
			bool bolVyraz = false;
			if (bolHodnota != null)
			{
				// convertuji
				try
				{
					// vyplnim
					bolVyraz = Convert.ToBoolean(bolHodnota);
				}
				catch
				{
					bolVyraz = false;
				}

				// testuji
				if (bolVyraz == true)
				{
					// 1
					strVyraz = "'1'";
				}
				else
				{
					// 0
					strVyraz = "'0'";
				}
			}
			else
			{
				// null
				if (bolAllowNull == true)
				{
					// null
					strVyraz = "Null";
				}
				else
				{
					// 0
					strVyraz = "'0'";
				}
			}

			// mam pridat za cislem jeste carku
			if (bolPridejCarkuZa)
				strVyraz = strVyraz + ", ";

			// vratim
			return strVyraz;
		}

		/// <summary>
		/// convert string to sql a pridat carku za
		/// </summary>
		/// <param name="strHodnota"></param>
		/// <param name="bolAllowNull"></param>
		/// <param name="bolPridejCarkuZa"></param>
		/// <returns></returns>
		public static string BoolAsStringToSQL(string strHodnota, bool bolAllowNull, bool bolPridejCarkuZa)
		{
            // vyplnim outpu
            string strVyraz;
			bool bolVyraz = false;
			if (!string.IsNullOrEmpty(strHodnota))
			{
				if ((strHodnota.ToLower() == "true") || (strHodnota == "1"))
				{
					bolVyraz = true;
				}
				else
				{
					bolVyraz = false;
				}

				// testuji
				if (bolVyraz == true)
				{
					// 1
					strVyraz = "'1'";
				}
				else
				{
					// 0
					strVyraz = "'0'";
				}
			}
			else
			{
				// null
				if (bolAllowNull == true)
				{
					// null
					strVyraz = "Null";
				}
				else
				{
					// 0
					strVyraz = "'0'";
				}
			}

			// mam pridat za cislem jeste carku
			if (bolPridejCarkuZa)
				strVyraz = strVyraz + ", ";

			// vratim
			return strVyraz;
		}

		/// <summary>
		/// prevod cisla typu string na sql - musi to odebrat desetine tecky
		/// </summary>
		/// <param name="strintCisloAsString"></param>
		/// <param name="bolAllowNull"></param>
		/// <param name="bolPridejCarkuZa"></param>
		/// <returns></returns>
		public static string DoubleAsStringToSQL(string strintCisloAsString, bool bolAllowNull, bool bolPridejCarkuZa)
		{
            // convertuji
            string strCislo;
			
			// null
			if (!string.IsNullOrEmpty(strintCisloAsString))
			{
				// 
				double dblCislo = 0;

				// convert string to number retezec neobsahuje desetiny oddelovac
				string strCislo2 =  String.NumberAsStringFromString(strintCisloAsString);

				// prevod
				try
				{
					// vyplnim
					dblCislo = Double.Parse(strCislo2);

					// vyplnim celociselnou hodnotu
					strCislo = dblCislo.ToString().Replace(",", ".");
					strCislo = "'" + strCislo + "'";
				}
				catch
				{
					if (bolAllowNull == true)
					{
						strCislo = "Null";
					}
					else
					{
						strCislo = "'0'";
					}
				}

			}
			else
			{
				if (bolAllowNull == true)
				{
					strCislo = "Null";
				}
				else
				{
					strCislo = "'0'";
				}
			}

			// mam pridat za cislem jeste carku
			if (bolPridejCarkuZa)
				strCislo = strCislo + ", ";

			// vysledek
			return strCislo;
		}

		/// <summary>
		/// prevod cisla na string formatu sql
		/// </summary>
		/// <param name="intCislo"></param>
		/// <param name="bolAllowNull"></param>
		/// <returns></returns>
		public static string IntToSQL(int? intCislo, bool bolAllowNull, bool bolPridejCarkuZa)
		{
			// convertuji
			string strCislo = string.Empty;

			// null
			if (intCislo != null)
			{
				// prevod
				try
				{
					// vyplnim
					strCislo = intCislo.ToString();
					strCislo = "'" + strCislo + "'";
				}
				catch
				{
					if (bolAllowNull == true)
					{
						strCislo = "Null";
					}
					else
					{
						strCislo = "'0'";
					}
				}
			}
			else
			{
				if (bolAllowNull == true)
				{
					strCislo = "Null";
				}
				else
				{
					strCislo = "'0'";
				}
			}

			// mam pridat za cislem jeste carku
			if (bolPridejCarkuZa)
				strCislo = strCislo + ", ";

			// vysledek
			return strCislo;
		}

		/// <summary>
		/// prevod retezce na string formatu sql
		/// </summary>
		/// <param name="strintCisloAsString"></param>
		/// <param name="bolAllowNull"></param>
		/// <returns></returns>
		public static string IntAsStringToSQL(string strintCisloAsString, bool bolAllowNull, bool bolPridejCarkuZa)
		{
			// convertuji
			string strCislo = string.Empty;

			// null
			if (!string.IsNullOrEmpty(strintCisloAsString))
			{
				// 
				int intCislo = 0;

				// convert string to number
				string strCislo2 =  String.NumberAsStringFromString(strintCisloAsString);

				// prevod
				try
				{
					// vyplnim
					intCislo = Int32.Parse(strCislo2);

					// vyplnim
					strCislo = "'" + intCislo.ToString() + "'";
				}
				catch
				{
					if (bolAllowNull == true)
					{
						strCislo = "Null";
					}
					else
					{
						strCislo = "'0'";
					}
				}
			}
			else
			{
				if (bolAllowNull == true)
				{
					strCislo = "Null";
				}
				else
				{
					strCislo = "'0'";
				}
			}

			// mam pridat za cislem jeste carku
			if (bolPridejCarkuZa)
				strCislo = strCislo + ", ";

			// vysledek
			return strCislo;
		}

		/// <summary>
		/// prevod retezec do sql formatu a pridat carku
		/// </summary>
		/// <param name="strVyraz"></param>
		/// <param name="bolAllowNull"></param>
		/// <returns></returns>
		public static string StringToSQL(string strVyraz, int? intDelkaRetezce, bool bolAllowNull, bool bolPridejCarkuZa)
		{
			// convertuji
			string strText = string.Empty;

			// mam retezec
			if (!string.IsNullOrEmpty(strVyraz))
			{
				strText = strVyraz.Replace("'", "''");

				// delka
				if (intDelkaRetezce != null)
				{
					// oprava delky
					if (strText.Length > intDelkaRetezce)
					{
						strText = strText.Substring(0, (int)intDelkaRetezce);
						// zkraceni nesmi rozdelit zdvojeny apostrof
						if ((strText.Length - strText.TrimEnd('\'').Length) % 2 == 1)
							strText = strText.Substring(0, strText.Length - 1);
					}
				}

				strText = "'" + strText + "'";
			}
			else
			{
				// nastaveni Null vypnuto
				if (bolAllowNull == true)
				{
					// vyplnim datum
					strText = "Null";
				}
				else
				{
					// prazdny text
					strText = "''";
				}
			}

			// mam pridat za datum jeste carku
			if (bolPridejCarkuZa)
				strText = strText + ", ";

			// vraceni vystupni hodnoty
			return strText;
		}

		/// <summary>
		/// Omezi delku stringu
		/// </summary>
		/// <param name="strVyraz"></param>
		/// <param name="intDelkaRetezce"></param>
		/// <returns></returns>
		public static string StringDefinovaneDelky(string strVyraz, int intDelkaRetezce)
		{
			// convertuji
			string strText = strVyraz;

			// mam retezec
			if (!string.IsNullOrEmpty(strVyraz))
			{
				// delka
				if (intDelkaRetezce > 0)
				{
					// oprava delky
					if (strText.Length > intDelkaRetezce)
						strText = strText.Substring(0, intDelkaRetezce);
				}
			}

			// vraceni vystupni hodnoty
			return strText;
		}

	}
}
