using System;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace EvvoVel
{
    class ClassCryptography
    {
        public static string Encrypt3DES(string input, string strKey)
        {
            if (string.IsNullOrEmpty(input)) return string.Empty;

            if (strKey.Length != 24)
            {
                MessageBox.Show("Neplatná délka klíče pro 3DES. Délka musí být 24 znaků, nyní je délka klíče  " + strKey.Length.ToString());
                return string.Empty;
            }

            //Prevedeni zadaneho retezce na pole bajtu v kodovani utf-8
            byte[] toEncryptArray = Encoding.UTF8.GetBytes(input);

            //Konfigurace TripleDES
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider
            {
                //Klic (heslo) prevedeme na pole bajtu
                Key = Encoding.UTF8.GetBytes(strKey),

                //Nastaveni mode ECB
                Mode = CipherMode.ECB,

                //Nastaveni paddingu PKCS7
                Padding = PaddingMode.PKCS7
            };

            //Provedeni sifrovani
            byte[] resultArray = tdes.CreateEncryptor()
            .TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

            //Vycisteni
            tdes.Clear();

            //Navrat pole bajtu prevedeneho do base64 retezce
            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }

        /// <summary>
        /// Desifrovani TripleDES
        /// </summary>
        public static string Decrypt3DES(string input, string strKey)
        {

            //Pokud je vstupni retezec prazdny nema cenu pracovat dal, tak se rovnou vratime.
            string stringDesifrovane = string.Empty;
            if (string.IsNullOrEmpty(input)) return string.Empty;

            if (strKey.Length != 24)
            {
                MessageBox.Show("Neplatná délka klíče pro 3DES. Délka musí být 24 znaků, nyní je délka klíče  " + strKey.Length.ToString());
                return string.Empty;
            }

            try
            {
                //Prevedeni zasifrovaneho retezce base64 na pole bajtu
                byte[] toDecryptArray = Convert.FromBase64String(input);

                //Konfigurace TripleDES - musi byt stejna jako pri sifrovani
                using (TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider
                {
                    Key = Encoding.UTF8.GetBytes(strKey),

                    //Nastaveni mode ECB
                    Mode = CipherMode.ECB,

                    //Nastaveni paddingu PKCS7
                    Padding = PaddingMode.PKCS7
                })
                using (ICryptoTransform decryptor = tdes.CreateDecryptor())
                {

                //Provedeni desifrovani
                byte[] resultArray = decryptor.TransformFinalBlock(toDecryptArray, 0, toDecryptArray.Length);

                //Vycisteni
                tdes.Clear();

                //Navrat desifrovaneho retezce prevedeneho ze zadaneho kodovani na retezec. Kodovani je nastaven na  utf-8. 
                stringDesifrovane = Encoding.UTF8.GetString(resultArray);
                }

            }
            catch (Exception)
            {

            }
            return stringDesifrovane;
        }
    }
}
