/*
 * Shows each of the five wizard forms through one shared instance kept in the matching
 * ClassGlobalniPromenne field. Each method creates its form on the first call, stores it and shows
 * it. Later calls reuse the stored instance, so a form that hid itself, as frm1_Uvod does when
 * moving on, comes back with its state intact.
 */
namespace EvvoVel
{
    class ClassObsluhaFormularu
    {
        /// <summary>
        /// A non-null reference means an instance already exists. It is not recreated, so its
        /// controls keep what the user entered.
        /// </summary>
        public static void Zobraz_frm1_Uvod()
        {
            if (ClassGlobalniPromenne.pubfrm1_Uvod == null)
            {
                ClassGlobalniPromenne.pubfrm1_Uvod = new frm1_Uvod();
                ClassGlobalniPromenne.pubfrm1_Uvod.Show();
            }
            else
            {
                // Show makes a form hidden with Hide visible again, and Activate gives it focus.
                ClassGlobalniPromenne.pubfrm1_Uvod.Activate();
                ClassGlobalniPromenne.pubfrm1_Uvod.Show();
            }
        }

        /// <summary>
        /// Same create-or-reuse pattern as Zobraz_frm1_Uvod, applied to frm2_SQL_CS; the remaining
        /// methods repeat it for forms 3 to 5.
        /// </summary>
        public static void Zobraz_frm2_SQL_CS()
        {
            if (ClassGlobalniPromenne.pubfrm2_SQL_CS == null)
            {
                ClassGlobalniPromenne.pubfrm2_SQL_CS = new frm2_SQL_CS();
                ClassGlobalniPromenne.pubfrm2_SQL_CS.Show();
            }
            else
            {
                ClassGlobalniPromenne.pubfrm2_SQL_CS.Activate();
                ClassGlobalniPromenne.pubfrm2_SQL_CS.Show();
            }
        }

        public static void Zobraz_frm3_DatabazeNazvyDB()
        {
            if (ClassGlobalniPromenne.pubfrm3_DatabazeNazvyDB == null)
            {
                ClassGlobalniPromenne.pubfrm3_DatabazeNazvyDB = new frm3_DatabazeNazvyDB();
                ClassGlobalniPromenne.pubfrm3_DatabazeNazvyDB.Show();
            }
            else
            {
                ClassGlobalniPromenne.pubfrm3_DatabazeNazvyDB.Activate();
                ClassGlobalniPromenne.pubfrm3_DatabazeNazvyDB.Show();
            }
        }

        public static void Zobraz_frm4_DatabazeVytvoreniTabulek()
        {
            if (ClassGlobalniPromenne.pubfrm4_DatabazeVytvoreniTabulek == null)
            {
                ClassGlobalniPromenne.pubfrm4_DatabazeVytvoreniTabulek = new frm4_DatabazeVytvoreniTabulek();
                ClassGlobalniPromenne.pubfrm4_DatabazeVytvoreniTabulek.Show();
            }
            else
            {
                ClassGlobalniPromenne.pubfrm4_DatabazeVytvoreniTabulek.Activate();
                ClassGlobalniPromenne.pubfrm4_DatabazeVytvoreniTabulek.Show();
            }
        }

        public static void Zobraz_frm5_VlozeniLicence()
        {
            if (ClassGlobalniPromenne.pubfrm5_VlozeniLicence == null)
            {
                ClassGlobalniPromenne.pubfrm5_VlozeniLicence = new frm5_VlozeniLicence();
                ClassGlobalniPromenne.pubfrm5_VlozeniLicence.Show();
            }
            else
            {
                ClassGlobalniPromenne.pubfrm5_VlozeniLicence.Activate();
                ClassGlobalniPromenne.pubfrm5_VlozeniLicence.Show();
            }
        }
    }
}
