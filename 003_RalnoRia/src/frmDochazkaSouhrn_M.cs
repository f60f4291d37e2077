using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using mirator;
using System.Data.SqlClient;


namespace RalnoRia
{
    public partial class frmDochazkaSouhrn : Form
    {
        #region Zobrazení docházky dle výběru

        private void ZobrazStromZamestnancu()
        {
            bolTreeJePlnenPogramem = true;
            if (ClassSpolecneMetody.PravoUzivatele(2, false))
            {
                ClassZamestnanci.TreeView_NaplZamestnanci(treeView_Zamestnanci, false, datZobrazovaneObdobiOd, datZobrazovaneObdobiDo);
            }
            bolTreeJePlnenPogramem = false;
        }

        #endregion

        #region Obdobní

        private void DoplnRoky()
        {
            int intRokPrvnihoZaznamu = 2015;
            intRokPrvnihoZaznamu = ClassVypocetDochazky.RokPrvnihoZaznamu();
            do
            {
                cmbRok.Items.Add(intRokPrvnihoZaznamu);
                intRokPrvnihoZaznamu++;
            }
            while (intRokPrvnihoZaznamu < DateTime.Now.Year + 2);
        }

        private void DoplnMesice()
        {
            string strMesic = string.Empty;
            for (int i = 1; i < 13; i++)
            {
                strMesic = ClassSpolecneMetody.MesicHezkyCeskyBezWindows(i);
                cmbMesic.Items.Add(new ClassLstOverride.lstMesic(i, strMesic));
            }
        }

        private void SetDefaultObdobi()
        {
            DateTime datDatum = DateTime.Today;
            DateTime datOd;
            DateTime datDo;

            //zobrazovane obdobi od prvniho do posledniho dne v aktualnim mesici
            datOd = datDatum.AddDays((-1) * (datDatum.Day - 1));
            datDo = datDatum.AddMonths(1).AddDays((-1) * datDatum.AddMonths(1).Day);

            if (Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("DoXDneZobrazitPredchoziMesic", "int")) >= datDatum.Day)
            {
                datOd = datOd.AddMonths(-1);
                datDo = datOd.AddMonths(1).AddDays((-1) * datOd.AddMonths(1).Day);
            }

            datZobrazovaneObdobiOd = datOd;
            datZobrazovaneObdobiDo = datDo;
            txtDatumOd.Text = string.Format("{0:dd.MM.yyyy}", datOd);
            txtDatumDo.Text = string.Format("{0:dd.MM.yyyy}", datDo);
            dtpDatumOd.Value = datOd;
            dtpDatumDo.Value = datDo;
            cmbRok.Text = datZobrazovaneObdobiDo.Year.ToString();
            cmbMesic.Text = ClassSpolecneMetody.MesicHezkyCeskyBezWindows(datZobrazovaneObdobiDo);
        }

        #endregion

        #region Tisk

        private void NaplDataPredTiskem_rptDochazkaSouhrn(bool bolTiskVsechZamestnancu)
        {
            //pokud tiskne normalni uzivatel, muze tisknout pouze sam sebe
            if (!ClassSpolecneMetody.PravoUzivatele(2, false) & bolTiskVsechZamestnancu)
            {
                MessageBox.Show("Nemáte oprávnění pro zobrazení docházky všech zaměstnanců.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }


            string strMsg = string.Empty;
            int intZamestnanecID;
            DateTime? datZamestnanOdNull, datZamestnanDoNull;
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("cs-CZ");
            bool bolAktualniZamestnanecVObdobi = false;
            string strPouziteZkratkyAbsenci = string.Empty;

            ClassTisky.VymaztblTiskDochazkaSouhrn();
            ClassTisky.VymaztblTiskDochazkaSouhrnRozpisPD();
            ClassTisky.VymazTiskDochazkaSouhrnRozpisSoNeSv();
            ClassTisky.VymaztblTiskDochazkaSouhrnSoucty();
            ClassTisky.VymaztblTiskDochazkaSouhrnAbsence();

            string strMeziSQL = string.Empty;
            if (bolTiskVsechZamestnancu)
            {
                strMeziSQL = "WHERE (SkrytDochazku = @SkrytDochazku) ";
            }
            else
            {
                strMeziSQL = "WHERE (ZamestnanecID = @ZamestnanecID) ";
            }



            string DotazSQL = "SELECT ZamestnanecID, ZamestnanOd, ZamestnanDo, FirmaOddeleni FROM tblZamestnanci " +
                      "LEFT OUTER JOIN tblFirmaOddeleni ON tblZamestnanci.FirmaOddeleniID = tblFirmaOddeleni.FirmaOddeleniID " +
                      strMeziSQL +
                      "ORDER BY  tblZamestnanci.Prijmeni, tblZamestnanci.Jmeno";

            using (SqlConnection SQLConn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
            {
            SQLConn.Open();
            using (SqlCommand DBCommand = new SqlCommand(DotazSQL, SQLConn))
            {
                DBCommand.Parameters.Add(new SqlParameter("@SkrytDochazku", false));
                DBCommand.Parameters.Add(new SqlParameter("@ZamestnanecID", intAktualniZamestnanecID));
                foreach (System.Data.IDataParameter Parameter in DBCommand.Parameters)
                {
                    if (Parameter.Value == null) Parameter.Value = DBNull.Value;
                }

                SqlDataReader DBReader;
                DBReader = DBCommand.ExecuteReader();
                while (DBReader.Read())
                {
                    bolAktualniZamestnanecVObdobi = false;

                    intZamestnanecID = Convert.ToInt32(DBReader["ZamestnanecID"]);
                    ClassZamestnanci.ZamestnanecJmenoFromZamestnanecID(intZamestnanecID, ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance);
                    datZamestnanOdNull = null;
                    datZamestnanDoNull = null;
                    if (DBReader["ZamestnanOd"] != DBNull.Value) datZamestnanOdNull = Convert.ToDateTime(DBReader["ZamestnanOd"], ci);
                    else datZamestnanOdNull = null;
                    if (DBReader["ZamestnanDo"] != DBNull.Value) datZamestnanDoNull = Convert.ToDateTime(DBReader["ZamestnanDo"], ci);
                    else datZamestnanDoNull = null;
                    bolAktualniZamestnanecVObdobi = ClassZamestnanci.ZamestnanecZamestnanVObdobi(datZamestnanOdNull, datZamestnanDoNull, datZobrazovaneObdobiOd, datZobrazovaneObdobiDo, false);

                    if (ClassZamestnanci.UzivatelskePravoNaZamestnance(intZamestnanecID) == 0) bolAktualniZamestnanecVObdobi = false;

                    if (bolAktualniZamestnanecVObdobi) ZobrazDochazkuDleVyberu(intZamestnanecID, true);
                }
                DBReader.Close();
            }
            SQLConn.Close();
            }
        }

        private void InsertZaznamDo_tblTiskDochazkaVsechZamestnancu(int intZamestnanecID, string strCelkemOdpracovano, string[] arrayDnyMesice)
        {
            string strZamestnanec = string.Empty;
            string strFirmaOddeleni = string.Empty;
            string strSQL;

            strZamestnanec = ClassZamestnanci.ZamestnanecJmenoFromZamestnanecID(intZamestnanecID, ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance);
            strFirmaOddeleni = ClassZamestnanci.FirmaOddeleniFromZamestnanecID(intZamestnanecID);
            strSQL = "INSERT INTO tblTiskDochazkaVsechZamestnancu (UzivatelID, Zamestnanec, FirmaOddeleni, Odpracovano, Absence, D01, D02, D03, D04, D05, D06, D07, D08, D09, D10, D11, D12, D13, D14, D15, D16, D17, D18, D19, D20, D21, D22, D23, D24, D25, D26, D27, D28, D29, D30, D31) ";

            string strMeziSQLElementy = string.Empty;
            strMeziSQLElementy += "@UzivatelID, ";
            strMeziSQLElementy += "@Zamestnanec, ";
            strMeziSQLElementy += "@FirmaOddeleni, ";
            strMeziSQLElementy += "@Odpracovano, ";
            strMeziSQLElementy += "@Absence, ";
            strMeziSQLElementy += "@D01, ";
            strMeziSQLElementy += "@D02, ";
            strMeziSQLElementy += "@D03, ";
            strMeziSQLElementy += "@D04, ";
            strMeziSQLElementy += "@D05, ";
            strMeziSQLElementy += "@D06, ";
            strMeziSQLElementy += "@D07, ";
            strMeziSQLElementy += "@D08, ";
            strMeziSQLElementy += "@D09, ";
            strMeziSQLElementy += "@D10, ";
            strMeziSQLElementy += "@D11, ";
            strMeziSQLElementy += "@D12, ";
            strMeziSQLElementy += "@D13, ";
            strMeziSQLElementy += "@D14, ";
            strMeziSQLElementy += "@D15, ";
            strMeziSQLElementy += "@D16, ";
            strMeziSQLElementy += "@D17, ";
            strMeziSQLElementy += "@D18, ";
            strMeziSQLElementy += "@D19, ";
            strMeziSQLElementy += "@D20, ";
            strMeziSQLElementy += "@D21, ";
            strMeziSQLElementy += "@D22, ";
            strMeziSQLElementy += "@D23, ";
            strMeziSQLElementy += "@D24, ";
            strMeziSQLElementy += "@D25, ";
            strMeziSQLElementy += "@D26, ";
            strMeziSQLElementy += "@D27, ";
            strMeziSQLElementy += "@D28, ";
            strMeziSQLElementy += "@D29, ";
            strMeziSQLElementy += "@D30, ";
            strMeziSQLElementy += "@D31, ";



            strMeziSQLElementy = strMeziSQLElementy.Substring(0, strMeziSQLElementy.Length - 2) + " ";
            strMeziSQLElementy = "VALUES (" + strMeziSQLElementy + ")";

            strSQL = strSQL + strMeziSQLElementy;

            using (SqlConnection SQLConn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
            {
            SQLConn.Open();
            using (SqlCommand DBCommand = new SqlCommand(strSQL, SQLConn))
            {
                DBCommand.Parameters.Add(new SqlParameter("@UzivatelID", ClassGlobalniPromenne.intPrihlasenyUzivatelID));
                DBCommand.Parameters.Add(new SqlParameter("@Zamestnanec", strZamestnanec));
                DBCommand.Parameters.Add(new SqlParameter("@FirmaOddeleni", strFirmaOddeleni));
                DBCommand.Parameters.Add(new SqlParameter("@Odpracovano", strCelkemOdpracovano));
                DBCommand.Parameters.Add(new SqlParameter("@Absence", SqlDbType.BigInt));

                //doplnění hodnot z pole denní výkazů
                for (int i = 0; i < arrayDnyMesice.Length; i++)
                {
                    string strD = "@D" + string.Format("{0:00}", i + 1);
                    DBCommand.Parameters.Add(new SqlParameter(strD, mirator.String.NullToEmptyString(arrayDnyMesice[i])));
                }

                foreach (System.Data.IDataParameter Parameter in DBCommand.Parameters)
                {
                    if (Parameter.Value == null) Parameter.Value = DBNull.Value;
                }

                DBCommand.ExecuteNonQuery();
            }
            SQLConn.Close();
            }
        }

        #endregion









        private void dataGridView_SouhrnMesic_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            Other.DataGridView_RightMouseDown(this.dataGridView_SouhrnMesic, e);
        }

        private void contextMenuStrip_frmDochazkaSouhrn_ZbrazitDochazkuVybranehoDne_Click(object sender, EventArgs e)
        {
            ZobrazDochazkuVybranehoDneAZamestnance();
        }




        private void ZobrazDochazkuVybranehoDneAZamestnance()
        {
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("cs-CZ");
            DateTime datVybranyDen = Convert.ToDateTime(dataGridView_SouhrnMesic["colDatum", dataGridView_SouhrnMesic.CurrentRow.Index].Value, ci);

            ClassGlobalniPromenne.pubfrmMain.ZobrazFrmDochazkaDenni(datVybranyDen, intAktualniZamestnanecID);
        }

        private void ZobrazAbsenceVybranehoDneAZamestnance()
        {
            ClassGlobalniPromenne.pubfrmMain.ZobrazFrmAbsence(intAktualniZamestnanecID);
        }


        private void btnTest_Click(object sender, EventArgs e)
        {
            ZobrazDochazkuVybranehoDneAZamestnance();
        }


        #region tisk

        /// <summary>
        /// Tisk hromadných docházek se všemi zaměstnanci nebo konkretní zaměstnance v období (ne jen za měsíc)
        /// </summary>
        /// <param name="bolNahledTisku"></param>
        /// <param name="bolVsichniZamestnanci"></param>
        /// <param name="strDatumCasTisku"></param>
        public void TiskSestavaID_01(bool bolNahledTisku, bool bolVsichniZamestnanci, string strDatumCasTisku)
        {
            if (!bolVsichniZamestnanci && intAktualniZamestnanecID == 0)
            {
                MessageBox.Show("Vyberte uživatele, pro kterého chete tisknout tiskovou sestavu.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            //alespoň jednou se aktualizuje každý náhled, pak nevadí, že se 2x tiskne
            ClassGlobalniPromenne.pubfrmDochazkaSouhrn.NaplDataPredTiskem_rptDochazkaSouhrn(bolVsichniZamestnanci);

            string strZamestnanec = ClassZamestnanci.ZamestnanecJmenoFromZamestnanecID(intAktualniZamestnanecID, ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance);
            string strFirma = ClassSpolecneMetody.CtiGlobalniNastaveni("FirmaNazev", "str").ToString();
            string strIC = ClassSpolecneMetody.CtiGlobalniNastaveni("FirmaIC", "str").ToString();
            bool bolZobrazitPDOdDo = Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrnZobrazitPDOdDo", "bol"));

            //pokud IČO není vyplněné, doplní se jen název firmy
            if (!string.IsNullOrEmpty(strIC)) strFirma = strFirma + ", IČO: " + strIC;

            /*parametry reportu
             * Zamestnanec
             * Období
             * FirmaIC
             * SkrytRozpisSoNeSv
             * SkrytPDOdDo
             * SkrytPlanPD

             * SkrytRozdil
             * SkrytPrestavka
             * SkrytPoznamka
             */
            string strObdobi = string.Empty;
            if (txtObdobiMesic.Text != "N/A")
            {
                strObdobi = txtObdobiMesic.Text + " " + txtObdobiRok.Text;
            }
            else
            {
                strObdobi = "Období od " + txtDatumOd.Text + " do " + txtDatumDo.Text;
            }

            string strRptPath;
            strRptPath = ClassGlobalniPromenne.strReportsPath + "rpt01_DochazkaSouhrn.frx";

            using (FastReport.Report frxRpt = new FastReport.Report())
            {

            FastReport.Utils.Res.LoadLocale(ClassGlobalniPromenne.strReportsPath + "Czech.frl");
            // 52917 bez open
            FastReport.Utils.Config.PreviewSettings.Buttons = FastReport.PreviewButtons.Find |
                                                              FastReport.PreviewButtons.Navigator |
                                                              FastReport.PreviewButtons.Print |
                                                              FastReport.PreviewButtons.Save |
                                                              FastReport.PreviewButtons.Watermark |
                                                              FastReport.PreviewButtons.Zoom |
                                                              FastReport.PreviewButtons.PageSetup |
                                                              FastReport.PreviewButtons.Close |
                                                              FastReport.PreviewButtons.DeletePage |
                                                              FastReport.PreviewButtons.About;

            frxRpt.Load(strRptPath);
            frxRpt.Dictionary.Connections[0].ConnectionString = ClassGlobalniPromenne.gstrConnectionString;
            frxRpt.SetParameterValue("intUzivatelID", ClassGlobalniPromenne.intPrihlasenyUzivatelID);
            frxRpt.SetParameterValue("intZamestnanecID", intAktualniZamestnanecID);
            frxRpt.SetParameterValue("strZamestnanec", strZamestnanec);
            frxRpt.SetParameterValue("strFirma", strFirma);
            frxRpt.SetParameterValue("strObdobi", strObdobi);

            frxRpt.SetParameterValue("strDatumCasTisku", strDatumCasTisku);

            frxRpt.SetParameterValue("strObdobiRok", txtObdobiRok.Text);
            frxRpt.SetParameterValue("strObdobiMesic", txtObdobiMesic.Text);
            frxRpt.SetParameterValue("strObdobiKalendarniDny", txtObdobiKalendarniDny.Text);
            frxRpt.SetParameterValue("strObdobiPracovniDny", txtObdobiPracovniDny.Text);
            frxRpt.SetParameterValue("strObdobiSvatky", txtObdobiSvatky.Text);
            frxRpt.SetParameterValue("strObdobiPocetHodin", txtObdobiPocetHodin.Text);
            frxRpt.SetParameterValue("bolSkrytPodrobnyRozpisPD", Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("SkrytDetailniRozpisPD", "bol")));
            frxRpt.SetParameterValue("bolSkrytRozpisSoNeSv", Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("SkrytRozpisSoNeSv", "bol")));
            frxRpt.SetParameterValue("bolSkrytPDOdDo", !Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrnZobrazitPDOdDo", "bol")));
            frxRpt.SetParameterValue("bolSkrytPlanPD", !Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrnZobrazitPlan", "bol")));
            frxRpt.SetParameterValue("bolSkrytRozdil", !Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrnZobrazitRozdil", "bol")));
            frxRpt.SetParameterValue("bolSkrytPrestavka", !Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrnZobrazitPrestavka", "bol")));
            frxRpt.SetParameterValue("bolSkrytPoznamka", !Convert.ToBoolean(ClassSpolecneMetody.CtiUzivatelskeNastaveni("frmDochazkaSouhrnZobrazitPoznamka", "bol")));

            if (bolNahledTisku)
            {
                frxRpt.Show();
            }
            else
            {
                frxRpt.Print();
            }
            }
        }


        public void TiskSestavaID_02(bool bolNahledTisku, bool bolHromadnyTisk, string strDatumCasTisku)
        {

            if (!bolHromadnyTisk && intAktualniZamestnanecID == 0)
            {
                MessageBox.Show("Vyberte uživatele, pro kterého chete tisknout tiskovou sestavu.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string strPouziteZkratky = string.Empty;
            string strFirma = ClassSpolecneMetody.Firma(0);

            if (pictureBox_WarningObdobi.Visible)
            {
                MessageBox.Show("Sestavu nelze vytisknout, jelikož vybrané období není kalendářní měsíc.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DateTime datOd = DateTime.MinValue;
            DateTime datDo = DateTime.MinValue;
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("cs-CZ");
            try { datOd = Convert.ToDateTime(txtDatumOd.Text, ci); }
            catch { return; }
            try { datDo = Convert.ToDateTime(txtDatumDo.Text, ci); }
            catch { return; }



            ClassTisky.Vymaz_tblTiskDochazkaVsechZamestnancu();
            Napln_tblTiskDochazkaVsechZamestnancu(bolHromadnyTisk);


            strPouziteZkratky = ClassAbsence.PouziteAbsenceZaObdobi(datOd, datDo, intAktualniZamestnanecID, bolHromadnyTisk);
            if (!string.IsNullOrEmpty(strPouziteZkratky)) strPouziteZkratky = "Typy absencí: " + strPouziteZkratky;



            string strRptPath;
            strRptPath = ClassGlobalniPromenne.strReportsPath + "rpt02_EvidenceDochazkyZaMesic.frx";

            FastReport.Report frxRpt = new FastReport.Report();

            FastReport.Utils.Res.LoadLocale(ClassGlobalniPromenne.strReportsPath + "Czech.frl");
            // 52917 bez open
            FastReport.Utils.Config.PreviewSettings.Buttons = FastReport.PreviewButtons.Find |
                                                              FastReport.PreviewButtons.Navigator |
                                                              FastReport.PreviewButtons.Print |
                                                              FastReport.PreviewButtons.Save |
                                                              FastReport.PreviewButtons.Watermark |
                                                              FastReport.PreviewButtons.Zoom |
                                                              FastReport.PreviewButtons.PageSetup |
                                                              FastReport.PreviewButtons.Close |
                                                              FastReport.PreviewButtons.DeletePage |
                                                              FastReport.PreviewButtons.About;
            frxRpt.Load(strRptPath);
            frxRpt.Dictionary.Connections[0].ConnectionString = ClassGlobalniPromenne.gstrConnectionString;

            string strSQLquery = "SELECT T.UzivatelID, T.Zamestnanec, T.FirmaOddeleni, T.Odpracovano, T.Absence, T.D01, T.D02, T.D03, T.D04, T.D05, T.D06, T.D07, T.D08, T.D09, T.D10, T.D11, T.D12, T.D13, T.D14, T.D15, T.D16, T.D17, T.D18, T.D19, T.D20, T.D21, T.D22, T.D23, T.D24, T.D25, T.D26, T.D27, T.D28, T.D29, T.D30, T.D31 FROM tblTiskDochazkaVsechZamestnancu T WHERE T.UzivatelID = @UzivatelID";
            (frxRpt.GetDataSource("qryDochazkaVsechZamestnancuMesic") as FastReport.Data.TableDataSource).SelectCommand = strSQLquery;

            frxRpt.SetParameterValue("strFirma", strFirma);
            frxRpt.SetParameterValue("strObdobiMesic", DateTimeTools.MesicZData(datZobrazovaneObdobiOd));
            frxRpt.SetParameterValue("strObdobiRok", datZobrazovaneObdobiOd.Year.ToString());
            frxRpt.SetParameterValue("intUzivatelID", ClassGlobalniPromenne.intPrihlasenyUzivatelID);
            frxRpt.SetParameterValue("strDatumCasTisku", strDatumCasTisku);
            frxRpt.SetParameterValue("strPouziteZkratky", strPouziteZkratky);

            DateTime datTmpDen = datZobrazovaneObdobiOd;
            int intNasobek = (int)(datZobrazovaneObdobiDo - datZobrazovaneObdobiOd).TotalDays;
            string strParam = "Dny.strD";
            for (int i = 1; i < intNasobek + 2; i++)
            {
                frxRpt.SetParameterValue(strParam + string.Format("{0:00}", i), DateTimeTools.DenTydne2(datTmpDen, true) + Environment.NewLine + i.ToString());
                datTmpDen = datTmpDen.AddDays(1);
            }




            if (bolNahledTisku)
            {
                frxRpt.Show();
            }
            else
            {
                frxRpt.Print();
            }
        }



        private void Napln_tblTiskDochazkaVsechZamestnancu(bool bolHromadnyTisk)
        {
            DateTime datTmpDen;
            bool bolNepracovalVsedniDen = false;
            bool bolObsahujeChybu = false;

            string strDenKalendar = string.Empty;
            string strFiltrZamestnancu = string.Empty;
            int intZamestnanecID;
            DateTime? datZamestnanOdNull, datZamestnanDoNull;
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("cs-CZ");
            TimeSpan spanPracovniDobaDne = TimeSpan.Zero;
            TimeSpan spanCelkem = TimeSpan.Zero;
            TimeSpan spanPrestavkaDne = TimeSpan.Zero;
            decimal dccPracovniDobaDne = decimal.Zero;
            decimal dccCelkem = decimal.Zero;
            string strCelkemOdpracovano = string.Empty;
            string[] arrayDnyMesice = new string[31];

            var datSvatkyVolneDny = ClassSpolecneMetody.SvatkyVolneDny(datZobrazovaneObdobiOd.Year);

            try
            {
                datZobrazovaneObdobiOd = Convert.ToDateTime(txtDatumOd.Text, ci);
                datTmpDen = datZobrazovaneObdobiOd;
            }
            catch
            {
                return;
            }
            try { datZobrazovaneObdobiDo = Convert.ToDateTime(txtDatumDo.Text, ci); }
            catch { return; }

            strFiltrZamestnancu = "WHERE (SkrytDochazku = @SkrytDochazku) ";
            if (!bolHromadnyTisk)
            {
                strFiltrZamestnancu = "WHERE (ZamestnanecID = @ZamestnanecID) ";
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            //naplnění VypocetDochazky
            string DotazSQL = "SELECT ZamestnanecID, ZamestnanOd, ZamestnanDo, FirmaOddeleni FROM tblZamestnanci " +
                        "LEFT OUTER JOIN tblFirmaOddeleni ON tblZamestnanci.FirmaOddeleniID = tblFirmaOddeleni.FirmaOddeleniID " +
                        strFiltrZamestnancu +
                        "ORDER BY (CASE WHEN tblFirmaOddeleni.Poradi IS NULL THEN 1000 ELSE tblFirmaOddeleni.Poradi END), " +
                        "tblZamestnanci.Prijmeni, tblZamestnanci.Jmeno";

            ClassVypocetDochazky.VypoctenaDochazkaNEW _ClassVypocetDochazky;
            using (SqlConnection SQLConn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
            {
            SQLConn.Open();
            using (SqlCommand DBCommand = new SqlCommand(DotazSQL, SQLConn))
            {
                if (!bolHromadnyTisk)
                {
                    DBCommand.Parameters.Add(new SqlParameter("@ZamestnanecID", intAktualniZamestnanecID));
                }
                else
                {
                    DBCommand.Parameters.Add(new SqlParameter("@SkrytDochazku", false));
                }

                foreach (System.Data.IDataParameter Parameter in DBCommand.Parameters)
                {
                    if (Parameter.Value == null) Parameter.Value = DBNull.Value;
                }
                SqlDataReader DBReader;
                DBReader = DBCommand.ExecuteReader();
                while (DBReader.Read())
                {
                    dccCelkem = 0;
                    intZamestnanecID = Convert.ToInt32(DBReader["ZamestnanecID"]);
                    if (ClassZamestnanci.UzivatelskePravoNaZamestnance(intZamestnanecID) != 0)
                    {
                        if (DBReader["ZamestnanOd"] != DBNull.Value) datZamestnanOdNull = Convert.ToDateTime(DBReader["ZamestnanOd"], ci);
                        else datZamestnanOdNull = null;
                        if (DBReader["ZamestnanDo"] != DBNull.Value) datZamestnanDoNull = Convert.ToDateTime(DBReader["ZamestnanDo"], ci);
                        else datZamestnanDoNull = null;

                        if (ClassZamestnanci.ZamestnanecZamestnanVObdobi(datZamestnanOdNull, datZamestnanDoNull, datZobrazovaneObdobiOd, datZobrazovaneObdobiDo, false) == true)
                        {
                            datTmpDen = datZobrazovaneObdobiOd;

                            Array.Clear(arrayDnyMesice, 0, arrayDnyMesice.Length);
                            spanCelkem = TimeSpan.Zero;
                            string strAbsencePopis = string.Empty;

                            Dictionary<DateTime, string> dcAbsenceDoTisku = ClassAbsence.AbsenceDatumZkratka(intZamestnanecID, datZobrazovaneObdobiOd, datZobrazovaneObdobiDo, false);

                            for (int i = 0; i < (datZobrazovaneObdobiDo - datZobrazovaneObdobiOd).TotalDays + 1; i++)
                            {
                                spanPracovniDobaDne = TimeSpan.Zero;
                                spanPrestavkaDne = TimeSpan.Zero;
                                dccPracovniDobaDne = 0;
                                strDenKalendar = string.Empty;


                                _ClassVypocetDochazky = new ClassVypocetDochazky.VypoctenaDochazkaNEW(datTmpDen, intZamestnanecID, ClassGlobalniPromenne.bolZaokrouhlovatVsechnyUdalosti);

                                if (bolVkladatAutomatickyPrestavky && datTmpDen >= datVkladatAutomatickyPrestavkyOd)
                                {
                                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                                    if (ClassAutomatickePrestavky.VlozeniAutomatickychPrestavek(datTmpDen, intZamestnanecID, _ClassVypocetDochazky))
                                        ClassAutomatickePrestavky.AutoPrestavkaOznacVlozeniDoDne(datTmpDen, intZamestnanecID);
                                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                                }

                                if (!_ClassVypocetDochazky.bolVypocetJednoznacny)
                                {
                                    bolObsahujeChybu = true;
                                    bolNepracovalVsedniDen = true;

                                }

                                for (int j = 0; j < _ClassVypocetDochazky.listPocitanaDochazka.Count; j++)
                                {
                                    if (_ClassVypocetDochazky.listPocitanaDochazka[j].ZapocitavatDoPracovniDoby)
                                    {
                                        spanPracovniDobaDne = spanPracovniDobaDne + _ClassVypocetDochazky.listPocitanaDochazka[j].CasSouhrn;
                                        spanCelkem = spanCelkem + _ClassVypocetDochazky.listPocitanaDochazka[j].CasSouhrn;
                                    }
                                }
                                dccPracovniDobaDne = Convert.ToDecimal(spanPracovniDobaDne.TotalHours);
                                dccCelkem = dccCelkem + dccPracovniDobaDne;

                                #region info o použité absenci

                                if (dcAbsenceDoTisku.ContainsKey(datTmpDen))
                                {
                                    strAbsencePopis = dcAbsenceDoTisku[datTmpDen];
                                    arrayDnyMesice[i] += strAbsencePopis + Environment.NewLine;
                                }

                                #endregion info o použité absenci

                                if (dccPracovniDobaDne > 0)
                                {
                                    if (ClassGlobalniPromenne.bolZobrazovatSouhrnCasuDesitkove)
                                    {
                                        arrayDnyMesice[i] += Math.Round(dccPracovniDobaDne, 1).ToString();
                                    }
                                    else
                                    {
                                        arrayDnyMesice[i] += DateTimeTools.TimeSpanToString(spanPracovniDobaDne, "tH:mm");
                                    }
                                }

                                if (bolObsahujeChybu)
                                {
                                    arrayDnyMesice[i] += "!";
                                    bolObsahujeChybu = false; //nutné znovu nastavit false pro náledující den
                                }

                                datTmpDen = datTmpDen.AddDays(1);
                            }

                            #region celkem odpracováno hod.za měsíc

                            strCelkemOdpracovano = string.Empty;
                            if (ClassGlobalniPromenne.bolZobrazovatSouhrnCasuDesitkove)
                            {
                                strCelkemOdpracovano = string.Format("{0:N1}", Math.Round(dccCelkem, 1));
                            }
                            else
                            {
                                strCelkemOdpracovano = DateTimeTools.TimeSpanToString(spanCelkem, "tH:mm");
                            }

                            if (bolNepracovalVsedniDen)
                            {
                                strCelkemOdpracovano = strCelkemOdpracovano + "!";
                                bolNepracovalVsedniDen = false;
                            }

                            #endregion celkem odpracováno hod.za měsíc

                            InsertZaznamDo_tblTiskDochazkaVsechZamestnancu(intZamestnanecID, strCelkemOdpracovano, arrayDnyMesice);
                        }
                    }
                }
                DBReader.Close();
            }
            SQLConn.Close();
            }
        }






        #region tisk RPD

        public void TiskSestavaID_03(bool bolNahledTisku, string strDatumCasTisku)
        {
            // Sestava 3 není součástí sestavení, viz README ("Deliberately not finished").
#if SESTAVA_03_VLKKOZA
            frmTiskoveSestavy_VlkKoza frmTiskoveSestavy = new frmTiskoveSestavy_VlkKoza();
            frmTiskoveSestavy.strDatumCasTisku = strDatumCasTisku;
            if (bolNahledTisku)
            {
                frmTiskoveSestavy.btnNahled.Visible = true;
                frmTiskoveSestavy.btnTisk.Visible = false;
            }
            else
            {
                frmTiskoveSestavy.btnTisk.Visible = true;
                frmTiskoveSestavy.btnNahled.Visible = false;
            }
            frmTiskoveSestavy.ShowDialog(this);
            frmTiskoveSestavy.Dispose();
#endif
        }
        #endregion

        #endregion
    }
}
