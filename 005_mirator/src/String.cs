#region using

using System;
using System.Linq;
using System.Text;
using System.Xml;

#endregion

namespace mirator
{
	/// <summary>
	/// Functions for work with strings
	/// </summary>
	public class String
	{
		/// <summary>
		/// Left command
		/// </summary>
		/// <param name="strParam"></param>
		/// <param name="intLength"></param>
		/// <returns></returns>
		public static string Left(string strParam, int intLength)
		{
			try
			{
				if (strParam.Length <= intLength)
					return strParam;
				else
					return strParam.Substring(0, intLength);
			}
			catch
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Right command
		/// </summary>
		/// <param name="strParam"></param>
		/// <param name="intLength"></param>
		/// <returns></returns>
		public static string Right(string strParam, int intLength)
		{
			try
			{
				if (strParam.Length <= intLength)
					return strParam;
				else
					return strParam.Substring(strParam.Length - intLength, intLength);
			}
			catch
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// odstrani z retezce nepotrebne znaky v podobozny CInt nebo CDec
		/// </summary>
		/// <param name="strRetezec"></param>
		/// <returns></returns>
        public static string NumberAsStringFromString(string strRetezec)
        {
            if (string.IsNullOrEmpty(strRetezec))
            {
                return "0,00";
            }

            var sb = new StringBuilder();
            for (int i = 0; i < strRetezec.Length; i++)
            {
                char c = strRetezec[i];
                if (i == 0 && c == '-')
                {
                    sb.Append(c);
                }
                else if (char.IsDigit(c) || c == ',' || c == '.' || c == ' ')
                {
                    sb.Append(c);
                }
            }

            // desetinny oddelovac podle jazyka
            string strVysledek = sb.ToString();
            switch (System.Globalization.CultureInfo.CurrentCulture.ToString())
            {
                case "cs-CZ":
                    strVysledek = strVysledek.Replace(".", ",");
                    break;
                case "en-US":
                    strVysledek = strVysledek.Replace(",", ".");
                    break;
                default:
                    strVysledek = strVysledek.Replace(".", ",");
                    break;
            }
            return strVysledek;
        }

        public static string NumberAsStringFromString2(string strRetezec)
        {
            if (string.IsNullOrEmpty(strRetezec))
            {
                return "0.00";
            }

            strRetezec = strRetezec.Replace(",", ".");
            strRetezec = strRetezec.Replace(" ", ""); // Remove spaces

            var sb = new StringBuilder();
            for (int i = 0; i < strRetezec.Length; i++)
            {
                char c = strRetezec[i];
                if (i == 0 && c == '-')
                {
                    sb.Append(c);
                }
                else if (char.IsDigit(c) || c == '.')
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

		/// <summary>
		/// vratim integer ceho se da
		/// </summary>
		/// <param name="strHodnota"></param>
		/// <returns></returns>
        public static string StringVratJenCisliceInteger(string strHodnota)
        {
            // Vyplnim prazdny retezec
            var sb = new StringBuilder();
            foreach (char c in strHodnota)
            {
                if (char.IsDigit(c))
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

		/// <summary>
		/// vyprazdni hodnotu, pokud je null (rozsireno o DBNull)
		/// </summary>
		/// <param name="oValue"></param>
		/// <returns></returns>
		public static string NullToEmptyString(object oValue)
		{
			// null
			if (oValue == null)
				return string.Empty;

			// null z db
			if (oValue == DBNull.Value)
				return string.Empty;

			return oValue.ToString();
		}

		/// <summary>
		/// vyprazdni hodnotu, pokud je null (rozsireno o DBNull)
		/// </summary>
		/// <param name="oValue"></param>
		/// <returns></returns>
		public static int NullToZero(object oValue)
		{
			int status = 0;

			// null
			if (oValue == null)
				return status;

			// null z db
			if (oValue == DBNull.Value)
				return status;

			try
			{
				status = Convert.ToInt32(oValue);
			}
			catch
			{
			}

			return status;
		}

		/// <summary>
		/// zasifruje text
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		public static string EncryptText(string text)
		{
			// uraveni na null
			if (text == null)
				return null;

			int textLenght = text.Length;
			StringBuilder result = new StringBuilder(textLenght + 1);

			for (int i = 0; i < textLenght; i++)
			{
				int code = Convert.ToInt32(text[i]) + textLenght * (i + 7);
				result.Append(Char.ConvertFromUtf32(code));
				if (i < textLenght - 1)
				{
					result.Append(Char.ConvertFromUtf32(Convert.ToInt32(code + (textLenght - (i * i + 1)))));
				}
			}

			// null
			return result.ToString();
		}

		/// <summary>
		/// odsifruje text
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		public static string DecryptText(string text)
		{
			// uraveni na null
			if (text == null)
				return null;


			StringBuilder result = new StringBuilder();
			int textLenght = text.Length / 2 + 1;

			int j = 0;
			for (int i = 0; i < text.Length; i++)
			{
				if (i % 2 == 0)
				{
					int code = Char.ConvertToUtf32(text, i);
					code -= textLenght * (j + 7);
					result.Append(Char.ConvertFromUtf32(code));
					j++;
				}
			}

			return result.ToString();
		}

		/// <summary>
		/// prevedu prvni znak na velky
		/// </summary>
		/// <param name="input"></param>
		/// <returns></returns>
		public static string FirstCharToUpper(string input)
		{
			string strError = string.Empty;
			if (!string.IsNullOrEmpty(input))
			{
				strError = input.First().ToString().ToUpper() + string.Join("", input.Skip(1));
			}
			return strError;
		}

		/// <summary>
		/// Zkontroluje, jestli jde o retezec XML
		/// </summary>
		/// <param name="strStringXML"></param>
		/// <returns></returns>
		public static bool JeRetezecXML(string strStringXML)
		{
			bool bolVyraz = false;
			try
			{
				if (!string.IsNullOrEmpty(strStringXML))
				{
					XmlDocument doc = new XmlDocument();
					doc.XmlResolver = null;
					doc.LoadXml(strStringXML);
					bolVyraz = true;
				}
				else
				{
					bolVyraz = false;
				}
			}
			catch (XmlException)
			{
				bolVyraz = false;
			}

			// vratim
			return bolVyraz;
		}

		/// <summary>
		/// Zkontroluje jestly retezec obsahuje jenom cislice
		/// </summary>
		/// <param name="strRetezec"></param>
		/// <returns></returns>
		public static bool IsAllDigits(string strRetezec)
		{
			string str = strRetezec;
			foreach (char c in str)
			{
				if (!(char.IsDigit(c)))
					return false;
			}
			return true;
		}

		/// <summary>
		/// Odstrani z retezce diakritizku
		/// </summary>
		/// <param name="strString"></param>
		/// <returns></returns>
		public static string RemoveDiacritics(string strString)
		{
			var normalizedString = strString.Normalize(NormalizationForm.FormD);
			var stringBuilder = new StringBuilder();

			foreach (var c in normalizedString)
			{
				var unicodeCategory = System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c);
				if (unicodeCategory != System.Globalization.UnicodeCategory.NonSpacingMark)
				{
					stringBuilder.Append(c);
				}
			}

			return stringBuilder.ToString().Normalize(NormalizationForm.FormC);
		}

		/// <summary>
		/// smaze nuly na konci desetiniho cisla
		/// </summary>
		/// <param name="strNumber"></param>
		/// <returns></returns>
		public static string NumberAsStringRemoveZeros(string strNumber)
		{
			// test na carku
			if (strNumber.Contains(","))
			{
				// zacnu mazat nuly na konci po jedne
				strNumber = strNumber.TrimEnd('0');

				// test na carku na konci
				if (strNumber.EndsWith(","))
				{
					// smazu i carku na konci
					strNumber = strNumber.TrimEnd(',');
				}
			}

			// vratim vysledek
			return strNumber;
		}
	}

}
