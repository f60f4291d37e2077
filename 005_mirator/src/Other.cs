#region using

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

#endregion

namespace mirator
{
	/// <summary>
	/// Different function
	/// </summary>
	public class Other
	{
		/// <summary>
		/// zobrazi dialog pro zadani textu
		/// </summary>
		/// <param name="title"></param>
		/// <param name="promptText"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public static DialogResult InputBox(string title, string promptText, ref string value)
		{
			Form form = new Form();
			Label label = new Label();
			TextBox textBox = new TextBox();
			Button buttonOk = new Button();
			Button buttonCancel = new Button();

			form.Text = title;
			label.Text = promptText;
			textBox.Text = value;
			buttonOk.Text = "OK";
			buttonCancel.Text = "Cancel";
			buttonOk.DialogResult = DialogResult.OK;
			buttonCancel.DialogResult = DialogResult.Cancel;

			label.SetBounds(9, 20, 372, 13);
			textBox.SetBounds(12, 36, 372, 20);
			buttonOk.SetBounds(228, 72, 75, 23);
			buttonCancel.SetBounds(309, 72, 75, 23);

			label.AutoSize = true;
			textBox.Anchor |= AnchorStyles.Right;
			buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

			form.ClientSize = new Size(396, 107);
			form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
			form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
			form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			form.StartPosition = FormStartPosition.CenterScreen;
			form.MinimizeBox = false;
			form.MaximizeBox = false;
			form.AcceptButton = buttonOk;
			form.CancelButton = buttonCancel;

			DialogResult dialogResult = form.ShowDialog();
			value = textBox.Text;
			form.Dispose();
			return dialogResult;
		}


		/// <summary>
		/// vrati code md5
		/// </summary>
		/// <param name="strInputString"></param>
		/// <returns></returns>
		public static string GetMD5Hash(string strInputString)
		{
			MD5 md5Hasher = MD5.Create();
			byte[] data = Encoding.UTF8.GetBytes(strInputString);
			data = md5Hasher.ComputeHash(data);

			StringBuilder sBuilder = new StringBuilder();
			foreach (byte b in data)
			{
				sBuilder.Append(b.ToString("x2").ToLower());
			}
			return sBuilder.ToString();
		}

		/// <summary>
		/// vrati code md5
		/// </summary>
		/// <param name="byteArrayInput"></param>
		/// <returns></returns>
		public static string GetMD5Hash(byte[] byteArrayInput)
		{
			using (MD5 md5 = MD5.Create())
			{
				byte[] hashBytes = md5.ComputeHash(byteArrayInput);
				StringBuilder sb = new StringBuilder();
				for (int i = 0; i < hashBytes.Length; i++)
					sb.Append(hashBytes[i].ToString("x2"));

				return sb.ToString();
			}
		}

		/// <summary>
		/// zakoduj retezec pomoci sha512
		/// </summary>
		/// <param name="strInputString"></param>
		/// <returns></returns>
		public static string GetSHA512Hash(string strInputString)
		{
			string strKod = null;

			// create instance of sha512
			SHA512Managed SHA = new SHA512Managed();

			// set encrypt text as bytes array
			byte[] Bytes = Encoding.UTF8.GetBytes(strInputString ?? string.Empty);
			byte[] Encrypted = SHA.ComputeHash(Bytes);

			// clear sha512 encryption class
			SHA.Clear();

			// set encrypt text as text
			StringBuilder sBuilder = new StringBuilder();
			foreach (Byte b in Encrypted)
			{
				sBuilder.Append(b.ToString("x2").ToLower());
			}
			strKod = sBuilder.ToString();

			return strKod;
		}

		/// <summary>
		/// zakoduj retezec pomoci sha512
		/// </summary>
		/// <param name="byteArrayInput"></param>
		/// <returns></returns>
		public static string GetSHA512Hash(byte[] byteArrayInput)
		{
			string strKod = null;

			// create instance of sha512
			SHA512Managed SHA = new SHA512Managed();

			// set encrypt text as bytes array
			byte[] Encrypted = SHA.ComputeHash(byteArrayInput);

			// clear sha512 encryption class
			SHA.Clear();

			// set encrypt text as text
			StringBuilder sBuilder = new StringBuilder();
			foreach (Byte b in Encrypted)
			{
				sBuilder.Append(b.ToString("x2").ToLower());
			}
			strKod = sBuilder.ToString();

			return strKod;
		}

		/// <summary>
		/// zakoduj retezec pomoci sha256
		/// </summary>
		/// <param name="strInputString"></param>
		/// <returns></returns>
		public static string GetSHA256Hash(string strInputString)
		{
			string strKod = null;

			// create instance of sha256
			SHA256Managed SHA = new SHA256Managed();

			// set encrypt text as bytes array
			byte[] Bytes = Encoding.UTF8.GetBytes(strInputString ?? string.Empty);
			byte[] Encrypted = SHA.ComputeHash(Bytes);

			// clear sha256 encryption class
			SHA.Clear();

			// set encrypt text as text
			StringBuilder sBuilder = new StringBuilder();
			foreach (Byte b in Encrypted)
			{
				sBuilder.Append(b.ToString("x2").ToLower());
			}
			strKod = sBuilder.ToString();

			return strKod;
		}

		/// <summary>
		/// zakoduj retezec pomoci sha256
		/// </summary>
		/// <param name="byteArrayInput"></param>
		/// <returns></returns>
		public static string GetSHA256Hash(byte[] byteArrayInput)
		{
			string strKod = null;

			// create instance of sha256
			SHA256Managed SHA = new SHA256Managed();

			// set encrypt text as bytes array
			byte[] Encrypted = SHA.ComputeHash(byteArrayInput);

			// clear sha256 encryption class
			SHA.Clear();

			// set encrypt text as text
			StringBuilder sBuilder = new StringBuilder();
			foreach (Byte b in Encrypted)
			{
				sBuilder.Append(b.ToString("x2").ToLower());
			}
			strKod = sBuilder.ToString();

			return strKod;
		}

		/// <summary>
		/// sifruj
		/// </summary>
		/// <param name="input"></param>
		/// <param name="key"></param>
		/// <returns></returns>
		public static string Encrypt3DES(string input, string key)
		{
			if (string.IsNullOrEmpty(input))
				return string.Empty;

			// prevedu vstupni hodnotu do pole
			byte[] inputArray = UTF8Encoding.UTF8.GetBytes(input);


			// vytvorim nove objekt pro sifrovani
#pragma warning disable SYSLIB0021 // Type or member is obsolete
			TripleDESCryptoServiceProvider tripleDES = new TripleDESCryptoServiceProvider()
#pragma warning restore SYSLIB0021 // Type or member is obsolete
			{
				Key = UTF8Encoding.UTF8.GetBytes(key),
				Mode = CipherMode.ECB,
				Padding = PaddingMode.PKCS7
			};

			// zasifruj
			ICryptoTransform cTransform = tripleDES.CreateEncryptor();
			byte[] resultArray = cTransform.TransformFinalBlock(inputArray, 0, inputArray.Length);
			tripleDES.Clear();

			return Convert.ToBase64String(resultArray, 0, resultArray.Length);
		}

		/// <summary>
		/// desifruj
		/// </summary>
		/// <param name="input"></param>
		/// <param name="key"></param>
		/// <returns></returns>
		public static string Decrypt3DES(string input, string key)
		{
			// null
			string result = string.Empty;

			// nemam co desifrovat
			if (string.IsNullOrEmpty(input))
				return string.Empty;

			try
			{
				// prevedu vstupni heslo do pole
				byte[] inputArray = Convert.FromBase64String(input);

				// vytvorim nove objekt pro sifrovani
#pragma warning disable SYSLIB0021 // Type or member is obsolete
				TripleDESCryptoServiceProvider tripleDES = new TripleDESCryptoServiceProvider()
#pragma warning restore SYSLIB0021 // Type or member is obsolete
				{
					Key = UTF8Encoding.UTF8.GetBytes(key),
					Mode = CipherMode.ECB,
					Padding = PaddingMode.PKCS7
				};

				// vytvorim pole bytu s heslo 
				ICryptoTransform cTransform = tripleDES.CreateDecryptor();
				byte[] resultArray = cTransform.TransformFinalBlock(inputArray, 0, inputArray.Length);
				tripleDES.Clear();

				// vysledne heslo v pole bytu prevedu na string
				result = UTF8Encoding.UTF8.GetString(resultArray);
			}
			catch
			{
			}

			// uspesne
			return result;
		}

		/// <summary>
		/// sifrovani RijndaelManaged
		/// </summary>
		/// <param name="iKeySize"></param>
		/// <returns></returns>
		private static string GenerateKey(int iKeySize)
		{
			RijndaelManaged iAlgorithm = new RijndaelManaged
			{
				KeySize = iKeySize,
				BlockSize = 128,
				Mode = CipherMode.CBC,
				Padding = PaddingMode.PKCS7
			};
			iAlgorithm.GenerateIV();
			string IV = Convert.ToBase64String(iAlgorithm.IV);
			iAlgorithm.GenerateKey();
			string Key = Convert.ToBase64String(iAlgorithm.Key);

			string iCompleteEncodedKey = IV + "," + Key;

			iCompleteEncodedKey = Convert.ToBase64String(Encoding.UTF8.GetBytes(iCompleteEncodedKey));

			return iCompleteEncodedKey;

		}

		/// <summary>
		/// sifrovani RijndaelManaged
		/// </summary>
		/// <param name="iPlainStr"></param>
		/// <param name="iCompleteEncodedKey"></param>
		/// <param name="iKeySize"></param>
		/// <returns></returns>
		private static string Encrypt(string iPlainStr, string iCompleteEncodedKey, int iKeySize)
		{
			RijndaelManaged iAlgorithm = new RijndaelManaged();
			iAlgorithm.KeySize = iKeySize;
			iAlgorithm.BlockSize = 128;
			iAlgorithm.Mode = CipherMode.CBC;
			iAlgorithm.Padding = PaddingMode.PKCS7;
			iAlgorithm.IV = Convert.FromBase64String(Encoding.UTF8.GetString(Convert.FromBase64String(iCompleteEncodedKey)).Split(',')[0]);
			iAlgorithm.Key = Convert.FromBase64String(Encoding.UTF8.GetString(Convert.FromBase64String(iCompleteEncodedKey)).Split(',')[1]);
			ICryptoTransform Transform = iAlgorithm.CreateEncryptor();
			
			byte[] input = Encoding.UTF8.GetBytes(iPlainStr);
			return Convert.ToBase64String(Transform.TransformFinalBlock(input, 0, input.Length));
		}

		/// <summary>
		/// desifrovani RijndaelManaged
		/// </summary>
		/// <param name="iEncryptedText"></param>
		/// <param name="iCompleteEncodedKey"></param>
		/// <param name="iKeySize"></param>
		/// <returns></returns>
		private static string Decrypt(string iEncryptedText, string iCompleteEncodedKey, int iKeySize)
		{
			RijndaelManaged iAlgorithm = new RijndaelManaged();
			iAlgorithm.KeySize = iKeySize;
			iAlgorithm.BlockSize = 128;
			iAlgorithm.Mode = CipherMode.CBC;
			iAlgorithm.Padding = PaddingMode.PKCS7;

			iAlgorithm.IV = Convert.FromBase64String(Encoding.UTF8.GetString(Convert.FromBase64String(iCompleteEncodedKey)).Split(',')[0]);
			iAlgorithm.Key = Convert.FromBase64String(Encoding.UTF8.GetString(Convert.FromBase64String(iCompleteEncodedKey)).Split(',')[1]);

			ICryptoTransform iDecryptor = iAlgorithm.CreateDecryptor();
			byte[] iEncryptedArray = Convert.FromBase64CharArray(iEncryptedText.ToCharArray(), 0, iEncryptedText.Length);
			return Encoding.UTF8.GetString(iDecryptor.TransformFinalBlock(iEncryptedArray, 0, iEncryptedArray.Length));

		}

		/// <summary>
		/// ziskej nazev defaultni tiskarny
		/// </summary>
		/// <param name="bolShowErrorInfo"></param>
		public static string DefaultPrinterName(bool bolShowErrorInfo)
		{
			// null
			string strPrinterName = null;

			try
			{
				// tisk
				PrinterSettings psPrinter = new PrinterSettings();
				strPrinterName = psPrinter.PrinterName;

				// vrat
				return strPrinterName;

			}
			catch
			{
				// vyplnim default
				strPrinterName = string.Empty;

				// informace
				if (bolShowErrorInfo)
					MessageBox.Show("Nepodařilo se najít výchozí tiskárnu. Sestava nebude vytištěna, ale bude zobrazen její náhled.", "Chyba tiskárny", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// vrat
			return strPrinterName;
		}

		/// <summary>
		/// Obsluha chrani kliknuti pravym tlacitkem - je tam bug, ze se oznaci radka, ale neni to vazano na bunku
		/// The right-click behavior of the DataGridView is a problem to resolve. 
		/// When you right-click on DataGridView, by the default behavior the row is automatically get highlighted, 
		/// but the CurrentCell is not changed. If you perform an action (by clicking on context menu item) on the 
		/// right-clicked row it incorrectly performs the action on CurrentCell 
		/// (which is highlighted on the time of right-clicking even if you have right-clicked another row).
		/// Quick (temporary) fix for this issue is to handle 
		/// DataGridView's CellMouseDown event as shown below.
		/// DataGridView 1 - dgv1
		/// MouseEventArgs e
		/// </summary>
		/// <param name="e"></param>
		/// <returns></returns>
		public static void DataGridView_RightMouseDown(Control ctlDatagridView, DataGridViewCellMouseEventArgs e)
		{
			// right mouse
			if (e.Button == MouseButtons.Right)
			{
				// vyplnim prvek
				DataGridView dgv1 = (DataGridView)ctlDatagridView;

				// vice vyberu
				if (dgv1.SelectedRows.Count > 1)
					return;
								
				try
				{
					// calling event handler.
					dgv1.CurrentCell = dgv1[e.ColumnIndex, e.RowIndex];
					dgv1.CurrentCell.Selected = true;
				}
				catch 
				{ 
				}
				
			}
		}

		/// <summary>
		/// formataci velikosti souboru
		/// </summary>
		/// <param name="lngVelikostB"></param>
		/// <param name="strJednotky"></param>
		/// <returns></returns>
		public static string VelikostSouboru(long lngVelikostB, string strJednotky)
		{
			// sklobecna velikost
			string strText = string.Empty;

			// pomocne
			double lngSouborL = 0;
			double lngSouborD = lngVelikostB;

			// velikost souboru
			if (lngVelikostB == 0)
				return "0";

			// prepoctu podle jake velikosti je retezec
			switch (strJednotky)
			{
				case "Auto":

					// vyberu vhodnou velikost
					if (lngSouborD < 1024d)
					{
						strText = string.Format("{0:N0}", lngSouborD) + " B";
					}
					else if (lngSouborD < 1048576d)
					{
						lngSouborL = lngSouborD / 1024d;
						strText = string.Format("{0:N0}", lngSouborL) + " kB";
					}
					else if (lngSouborD < 1073741824d)
					{
						lngSouborL = lngSouborD / 1048576d;
						strText = string.Format("{0:N1}", lngSouborL) + " MB";
					}
					else
					{
						lngSouborL = lngSouborD / 1073741824d;
						strText = string.Format("{0:N1}", lngSouborL) + " GB";
					}
					break;
				case "B":
					strText = string.Format("{0:N0}", lngSouborD) + " B";
					break;
				case "kB":
					lngSouborL = lngSouborD / 1024d;
					strText = string.Format("{0:N0}", lngSouborL) + " kB";
					break;
				case "MB":
					lngSouborL = lngSouborD / 1048576d;
					strText = string.Format("{0:N1}", lngSouborL) + " MB";
					break;
				case "GB":
					lngSouborL = lngSouborD / 1073741824d;
					strText = string.Format("{0:N1}", lngSouborL) + " GB";
					break;
				default:
					strText = string.Format("{0:N0}", lngSouborD) + " B";
					break;
			}

			// vratim vysledek
			return strText;
		}

	}
}
