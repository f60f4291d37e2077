/*
 * Serves employee data from SQL Server to the rest of the program. It loads one tblZamestnanci row
 * into a Zamestnanec object, formats display names, and tests whether an employment interval
 * overlaps a shown period. It also fills WinForms tree views and grids that are grouped by
 * department. The tree fillers read each employee's right through UzivatelskePravoNaZamestnance
 * from ClassGlobalniPromenne.dictUzivatelskaPravaNaZamestnance, so
 * dictUzivatelskaPravaNaZamestnancePrihlasenyUzivatel must run first; otherwise every right is 0
 * and every employee is hidden. Tree nodes carry Tag 0 for departments and the employee ID for
 * employees, and TreeView_NastavZamestnanceDleVolby reads these tags when it reselects an
 * employee.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace RalnoRia
{
    /// <summary>
    /// Apart from the two nested classes every member is static, so the rights dictionaries
    /// declared here are shared by all callers in the process.
    /// </summary>
    class ClassZamestnanci
    {
        // vrácení jména zaměstnance dle zvoleného formátu
        static public string ZamestnanecJmenoFromZamestnanecID(int intZamestnanecID, int intTypZobrazeni)
        {
            // Builds the text from a full Zamestnanec load, so each call costs one database query.
            // That constructor starts every name and title at an empty string, so the
            // concatenations below never meet null.
            string strJmeno = string.Empty;
            string strPostNomen = string.Empty;

            // If no row has this ID, the Zamestnanec keeps its empty defaults. Every format below
            // then trims to an empty string, and the fallback at the end applies.
            Zamestnanec zam = new Zamestnanec(intZamestnanecID);

            // Formats 0, 1 and any unknown value give surname then first name, and 2 swaps the
            // order. Formats 3 and 4 add the title before and the title after, while 5 and 6 put
            // both titles after the name. For example, with TitulPred "Ing.", Prijmeni "A", Jmeno
            // "B" and TitulZa "Ph.D.", format 3 gives "Ing. A B, Ph.D." and format 5 gives "A B,
            // Ing., Ph.D.".
            switch (intTypZobrazeni)
            {
                case 0:
                    strJmeno = (zam.strPrijmeni + " " + zam.strJmeno).Trim();
                    break;
                case 1:
                    strJmeno = (zam.strPrijmeni + " " + zam.strJmeno).Trim();
                    break;
                case 2:
                    strJmeno = (zam.strJmeno + " " + zam.strPrijmeni).Trim();
                    break;
                case 3:
                    // The comma separator is added only when a title after the name exists, so an
                    // employee without one gets no trailing ", ".
                    if (!string.IsNullOrEmpty(zam.strTitulZa))
                    {
                        strPostNomen = ", " + zam.strTitulZa;
                    }
                    // Trim removes the leading space left by an empty TitulPred, so " A B" becomes
                    // "A B". Spaces inside the string are kept as they are.
                    strJmeno = (zam.strTitulPred + " " + zam.strPrijmeni + " " + zam.strJmeno + strPostNomen).Trim();
                    break;
                case 4:
                    if (!string.IsNullOrEmpty(zam.strTitulZa))
                    {
                        strPostNomen = ", " + zam.strTitulZa;
                    }
                    strJmeno = (zam.strTitulPred + " " + zam.strJmeno + " " + zam.strPrijmeni + strPostNomen).Trim();
                    break;
                case 5: // tituly za jménem
                    // Each title brings its own ", " prefix. Only a TitulZa gives "A B, Ph.D.",
                    // only a TitulPred gives "A B, Ing.", and neither leaves strPostNomen empty.
                    if (!string.IsNullOrEmpty(zam.strTitulPred))
                    {
                        strPostNomen = ", " + zam.strTitulPred;
                    }
                    if (!string.IsNullOrEmpty(zam.strTitulZa))
                    {
                        strPostNomen = strPostNomen + ", " + zam.strTitulZa;
                    }
                    strJmeno = (zam.strPrijmeni + " " + zam.strJmeno + strPostNomen).Trim();
                    break;
                case 6: // tituly za jménem
                    if (!string.IsNullOrEmpty(zam.strTitulPred))
                    {
                        strPostNomen = ", " + zam.strTitulPred;
                    }
                    if (!string.IsNullOrEmpty(zam.strTitulZa))
                    {
                        strPostNomen = strPostNomen + ", " + zam.strTitulZa;
                    }
                    strJmeno = (zam.strJmeno + " " + zam.strPrijmeni + strPostNomen).Trim();
                    break;
                default:
                    strJmeno = (zam.strPrijmeni + " " + zam.strJmeno).Trim();
                    break;
            }

            // The result is empty when the name and title fields were all empty, including when no
            // row was found. The JmenoGalsanix text is then wrapped in "!!!" markers, and with no
            // row at all the result is "!!!  !!!" with two spaces.
            if (string.IsNullOrEmpty(strJmeno))
            {
                strJmeno = "!!! " + zam.strJmenoGalsanix + " !!!";
            }

            return strJmeno;
        }


        // vraci nazev firmy/ oddeleni zamestnance dle jeho ID
        static public string FirmaOddeleniFromZamestnanecID(int? intZamestnanecID)
        {
            // Returns the empty string in two cases. A null ID returns it without touching the
            // database, and an employee without a matching department row returns it because the
            // INNER JOIN yields no row.
            string strFirmaOddeleni = string.Empty;

            if (intZamestnanecID == null)
            {
                return strFirmaOddeleni;
            }

            // Joins the employee to its department by FirmaOddeleniID and reads only the
            // department name.
            string strQuery = "SELECT tblFirmaOddeleni.FirmaOddeleni " +
                                "FROM tblFirmaOddeleni INNER JOIN tblZamestnanci ON tblFirmaOddeleni.FirmaOddeleniID = tblZamestnanci.FirmaOddeleniID " +
                                "WHERE ( tblZamestnanci.ZamestnanecID = @ZamestnanecID )";

            // The connection is opened here and closed after the command block, and the reader
            // inside is closed before the block ends.
            SqlConnection conn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            conn.Open();
            using (SqlCommand cmd = new SqlCommand(strQuery, conn))
            {
                cmd.Parameters.Add(new SqlParameter("@ZamestnanecID", intZamestnanecID));

                // Any parameter still holding null is switched to DBNull.Value, because ADO.NET
                // rejects a parameter whose value is null as not supplied. Here the ID was already
                // checked, so the loop changes nothing.
                foreach (SqlParameter param in cmd.Parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
                SqlDataReader dr1 = cmd.ExecuteReader();

                // If several rows came back, the last non-NULL name wins. A NULL name keeps the
                // value read before it.
                while (dr1.Read())
                {
                    if (dr1["FirmaOddeleni"] != DBNull.Value)
                    {
                        strFirmaOddeleni = Convert.ToString(dr1["FirmaOddeleni"]);
                    }
                }
                dr1.Close();
            }
            conn.Close();

            return strFirmaOddeleni;
        }


        // vraci true, pokud zamestnanec zastava ve zvolenem obdobi a false, pokud ne
        static public bool ZamestnanecZamestnanVObdobi(int intZamestnanecID, DateTime? datZobrazovaneObdobiOd, DateTime? datZobrazovaneObdobiDo, bool bolZobrazitVsechnyZamestnance)
        {
            // Loads ZamestnanOd and ZamestnanDo through Zamestnanec, which costs one query, and
            // then applies the same rules as the date-based overload below. Both copies have to be
            // changed together, or lists and single checks would disagree.
            bool bolZamestnanecaktivni = false;

            Zamestnanec zam = new Zamestnanec(intZamestnanecID);
            DateTime? datOd = zam.datZamestnanOd;
            DateTime? datDo = zam.datZamestnanDo;

            // Showing all employees, or an employee with neither date, counts as active without
            // the period being looked at.
            if (bolZobrazitVsechnyZamestnance)
            {
                bolZamestnanecaktivni = true;
            }
            else if (datOd == null && datDo == null)
            {
                bolZamestnanecaktivni = true;
            }
            else
            {
                // Comparisons between DateTime? values are false when either side is null, so a
                // null period start makes this test fail and the result stays false.
                if (datOd == null && datDo != null)
                    if (datZobrazovaneObdobiOd <= datDo)
                        bolZamestnanecaktivni = true;


                // With only a start date, the employee is active when the period starts or ends on
                // or after that start.
                if (datDo == null && datOd != null)
                {
                    if (datZobrazovaneObdobiOd >= datOd || datZobrazovaneObdobiDo >= datOd)
                        bolZamestnanecaktivni = true;
                }


                if (datOd != null && datDo != null)
                {
                    // The && operator binds tighter than ||, so this reads as (start inside the
                    // period) OR (end inside the period), with both period ends inclusive.
                    if ((datOd >= datZobrazovaneObdobiOd) && (datOd <= datZobrazovaneObdobiDo) || // kontrola la
                        ((datDo >= datZobrazovaneObdobiOd) && (datDo <= datZobrazovaneObdobiDo)))  // kontrola lb, 2a
                    {
                        bolZamestnanecaktivni = true;
                    }

                    else if ((datZobrazovaneObdobiOd >= datOd) && (datZobrazovaneObdobiOd <= datDo)) // kontrola 1a, 1b
                    {
                        // Reached when neither employment end lies inside the period but the
                        // period start lies within the employment, which means the employment
                        // covers the whole period.
                        bolZamestnanecaktivni = true;
                    }
                    else
                    {
                        bolZamestnanecaktivni = false;
                    }
                }
            }
            return bolZamestnanecaktivni;
        }


        // vraci true, pokud zamestnanec zastava ve zvolenem obdobi a false, pokud ne
        static public bool ZamestnanecZamestnanVObdobi(DateTime? datZamestnanecZamestnanOd, DateTime? datZamestnanecZamestnanDo, DateTime? datZobrazovaneObdobiOd, DateTime? datZobrazovaneObdobiDo, bool bolZobrazitVsechnyZamestnance)
        {
            // Makes the same decision as the overload above but on dates the caller has already
            // read. The tree fillers use it so they need no extra query per employee.
            bool bolZamestnanecaktivni = false;

            if (bolZobrazitVsechnyZamestnance)
            {
                bolZamestnanecaktivni = true;

            }
            else if (datZamestnanecZamestnanOd == null && datZamestnanecZamestnanDo == null)
            {
                bolZamestnanecaktivni = true;
            }
            else
            {
                // With only an end date, the employee is active when the period starts on or
                // before that end. For example, employment ending on day 10 is active for a period
                // starting on day 10 but not for one starting on day 11.
                if (datZamestnanecZamestnanOd == null && datZamestnanecZamestnanDo != null)
                    if (datZobrazovaneObdobiOd <= datZamestnanecZamestnanDo)
                        bolZamestnanecaktivni = true;


                // With only a start date, the period start or end must not be earlier than it.
                // Employment from day 15 is active for a period of days 1 to 31, because the
                // period end 31 is not before 15, and inactive for days 1 to 14.
                if (datZamestnanecZamestnanDo == null && datZamestnanecZamestnanOd != null)
                {
                    if (datZobrazovaneObdobiOd >= datZamestnanecZamestnanOd || datZobrazovaneObdobiDo >= datZamestnanecZamestnanOd)
                        bolZamestnanecaktivni = true;
                }


                if (datZamestnanecZamestnanOd != null && datZamestnanecZamestnanDo != null)
                {
                    // Employment of days 10 to 20 against a period of days 1 to 31 passes the
                    // first test, since its start lies inside the period. Days 1 to 40 against a
                    // period of 10 to 20 fail both parts of the first test and pass the second,
                    // since the period start 10 lies within 1 to 40. Days 1 to 5 against 10 to 20
                    // fail every test and return false.
                    if ((datZamestnanecZamestnanOd >= datZobrazovaneObdobiOd) && (datZamestnanecZamestnanOd <= datZobrazovaneObdobiDo) || // kontrola la
                        ((datZamestnanecZamestnanDo >= datZobrazovaneObdobiOd) && (datZamestnanecZamestnanDo <= datZobrazovaneObdobiDo)))  // kontrola lb, 2a
                    {
                        bolZamestnanecaktivni = true;
                    }

                    else if ((datZobrazovaneObdobiOd >= datZamestnanecZamestnanOd) && (datZobrazovaneObdobiOd <= datZamestnanecZamestnanDo)) // kontrola 1a, 1b
                    {
                        bolZamestnanecaktivni = true;
                    }
                    else
                    {
                        bolZamestnanecaktivni = false;
                    }
                }
            }
            return bolZamestnanecaktivni;
        }


        // vraci string query s where podminkou pro zvolene obdobi
        // pokud je bolJenWherePodminka == true, vraci se pouze where podminka, pokud ne je v retezci i select
        static public string qryZamestnanciAktivniVObdobi(DateTime? datZobrazovaneObdobiOd, DateTime? datZobrazovaneObdobiDo, bool bolZobrazitVsechnyZamestnance, bool bolJenWherePodminka)
        {
            // Returns SQL text only and runs nothing. The caller executes it or appends it to its
            // own query.
            string strQuery = string.Empty;
            string strSelect = "SELECT * FROM tblZamestnanci ";
            string strWherePodminka = string.Empty;
            string strWherePodminkaKod = string.Empty;

            // When not all employees are shown, each of the four OR groups gets its own
            // "SkrytDochazku = 0 AND" prefix. The condition has to hold inside every group of the
            // disjunction, not just the first.
            if (!bolZobrazitVsechnyZamestnance)
            {
                strWherePodminkaKod = "SkrytDochazku = 0 AND ";
            }

            // The four groups test, in order: neither date set; only an end date, not before the
            // period start; only a start date, not after the period end; and both dates.
            strWherePodminka = "(" + strWherePodminkaKod + "ZamestnanOd IS NULL AND ZamestnanDo IS NULL) OR ";
            strWherePodminka = strWherePodminka + "(" + strWherePodminkaKod + "ZamestnanOd IS NULL AND ZamestnanDo >= " + mirator.SQL.DateTimeToShortDateSQL(datZobrazovaneObdobiOd, false, false) + ") OR ";
            strWherePodminka = strWherePodminka + "(" + strWherePodminkaKod + "ZamestnanDo IS NULL AND ZamestnanOd <= " + mirator.SQL.DateTimeToShortDateSQL(datZobrazovaneObdobiDo, false, false) + ") OR ";
            // With both dates, a row passes when employment starts no later than the period end
            // and ends no earlier than the period start. Days 1 to 40 against 10 to 20 pass, since
            // 1 <= 20 and 40 >= 10. The dates are written into the text through
            // mirator.SQL.DateTimeToShortDateSQL rather than as parameters, so the returned string
            // needs no parameter list from the caller.
            strWherePodminka = strWherePodminka + "(" + strWherePodminkaKod + "ZamestnanOd <= " + mirator.SQL.DateTimeToShortDateSQL(datZobrazovaneObdobiDo, false, false) + " AND ZamestnanDo >= " + mirator.SQL.DateTimeToShortDateSQL(datZobrazovaneObdobiOd, false, false) + ")";

            // Both modes return text that contains "WHERE (". A caller asking for the condition
            // alone appends it after its own FROM clause and must not add another WHERE.
            strWherePodminka = "WHERE (" + strWherePodminka + ")";
            if (bolJenWherePodminka)
            {
                strQuery = strWherePodminka;
            }
            else
            {
                strQuery = strSelect + strWherePodminka;
            }

            return strQuery;
        }


        // typ zobrazeni jmena zamestnance
        static public int TypZobrazeniZamestnance()
        {
            // Reads the user setting TypZobrazeniZamestnance and converts it to int. Any exception
            // from reading or converting yields format 0, surname then first name.
            int intTypZobrazeni = 0;

            try
            {
                intTypZobrazeni = Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("TypZobrazeniZamestnance", "int"));
            }
            catch
            {
                intTypZobrazeni = 0;
            }

            return intTypZobrazeni;
        }


        // vraci ID zamestnance dle jeho jména
        static public int? ZamestnanecIDFromZamestnanecJmeno(string strZamestnanecJmeno)
        {
            // Returns null when no employee matches. When several employees share the name, it
            // returns the ID of the last row read.
            int? intZamestnanecID = null;

            // Compares the parameter with surname, one space and first name, where ISNULL turns a
            // missing part into ''. Titles are not part of the comparison.
            string strQuery = "SELECT ZamestnanecID, SkrytDochazku " +
                                "FROM tblZamestnanci " +
                                "WHERE ((ISNULL(Prijmeni, '') + ' ' + ISNULL(Jmeno, '')) = @JmenoZamestnance )";

            SqlConnection conn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            conn.Open();
            using (SqlCommand cmd = new SqlCommand(strQuery, conn))
            {
                cmd.Parameters.Add(new SqlParameter("@JmenoZamestnance", strZamestnanecJmeno));

                foreach (SqlParameter param in cmd.Parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
                SqlDataReader dr1 = cmd.ExecuteReader();

                while (dr1.Read())
                {
                    if (dr1["ZamestnanecID"] != DBNull.Value)
                    {
                        intZamestnanecID = Convert.ToInt32(dr1["ZamestnanecID"]);
                    }
                }
                dr1.Close();
            }
            conn.Close();

            return intZamestnanecID;
        }


        // nacte zamestnance do tree view TreeView_NaplZamestnanci a zaroven kontroluje, zda je
        // zaměstnanec aktivni na ladovaném obdobi
        static public void TreeView_NaplZamestnanci(TreeView tv, bool bolZobrazitVsechnyZamestnance, DateTime? datZobrazovaneObdobiOd, DateTime? datZobrazovaneObdobiDo)
        {
            // Loads the employees the logged-in user may see and who were employed in the period,
            // grouped under department nodes. The employee's own query, the rights lookup and the
            // period test are combined row by row.
            int intZamestnanecID;
            string strZamestnaneciJmeno = string.Empty;
            string strFirmaOddeleni = string.Empty;
            DateTime? datZamestnanOd = null;
            DateTime? datZamestnanDo = null;
            CultureInfo myCI = new CultureInfo("cs-CZ");
            string strFirmaOddeleniOld = string.Empty;
            bool bolJmenoOddeleniMame = false;
            bool bolZobrazitZam = false;
            bool bolMaPravoNaZam = false;
            string strWherePodminka = string.Empty;

            // The tree is cleared before loading, and the wait cursor stays on until the final
            // line resets it.
            tv.Nodes.Clear();
            Cursor.Current = Cursors.WaitCursor;

            // The parameter below is bolZobrazitVsechnyZamestnance, which is false on this path.
            // The filter therefore keeps only rows whose SkrytDochazku is 0.
            if (!bolZobrazitVsechnyZamestnance)
            {
                strWherePodminka = "WHERE (SkrytDochazku = @SkrytDochazku) ";
            }

            // Rows are sorted by department Poradi, with a missing Poradi sorted as 1000, and then
            // by surname and first name. Employees of one department therefore arrive together,
            // which the node grouping below needs. The LEFT OUTER JOIN keeps employees without a
            // department, and their NULL FirmaOddeleni converts to "".
            string strQuery = "SELECT ZamestnanecID, ZamestnanOd, ZamestnanDo, FirmaOddeleni FROM tblZamestnanci " +
                                "LEFT OUTER JOIN tblFirmaOddeleni ON tblZamestnanci.FirmaOddeleniID = tblFirmaOddeleni.FirmaOddeleniID " +
                                strWherePodminka +
                                "ORDER BY (CASE WHEN tblFirmaOddeleni.Poradi IS NULL THEN 1000 ELSE tblFirmaOddeleni.Poradi END), tblZamestnanci.Prijmeni, tblZamestnanci.Jmeno";

            // Holds the department node created last, and each shown employee is added under it.
            TreeNode nodeFirmaOddeleni = null;

            SqlConnection conn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            conn.Open();
            using (SqlCommand cmd = new SqlCommand(strQuery, conn))
            {
                cmd.Parameters.Add(new SqlParameter("@SkrytDochazku", bolZobrazitVsechnyZamestnance));

                foreach (SqlParameter param in cmd.Parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
                // The reader stays open on this connection while ZamestnanecJmenoFromZamestnanecID
                // opens a separate connection for every row.
                SqlDataReader dr1 = cmd.ExecuteReader();

                while (dr1.Read())
                {
                    bolZobrazitZam = false; // vychozi; předělá se na true pouze tehdy, pokud je splněna alespoň jedna podmínka, že se má zobrazit
                    intZamestnanecID = Convert.ToInt32(dr1["ZamestnanecID"]);
                    strFirmaOddeleni = Convert.ToString(dr1["FirmaOddeleni"]);
                    // The display format comes from
                    // ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance, the same value every
                    // list in this class uses.
                    strZamestnaneciJmeno = ZamestnanecJmenoFromZamestnanecID(intZamestnanecID, ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance);

                    // Both dates are reset on each row, so a NULL column cannot carry over the
                    // previous employee's date.
                    datZamestnanOd = null;
                    datZamestnanDo = null;

                    if (dr1["ZamestnanOd"] != DBNull.Value)
                    {
                        // The cs-CZ culture affects the conversion only when the column arrives as
                        // text and not as a date value.
                        datZamestnanOd = Convert.ToDateTime(dr1["ZamestnanOd"], myCI);
                    }
                    else
                    {
                        datZamestnanOd = null;
                    }

                    if (dr1["ZamestnanDo"] != DBNull.Value)
                    {
                        datZamestnanDo = Convert.ToDateTime(dr1["ZamestnanDo"], myCI);
                    }
                    else
                    {
                        datZamestnanDo = null;
                    }

                    // Requires a right of 1 or more. An employee missing from the rights
                    // dictionary gets 0 and stays hidden without a period test.
                    if (UzivatelskePravoNaZamestnance(intZamestnanecID) >= 1)
                    {
                        bolMaPravoNaZam = true;
                    }
                    else
                    {
                        bolMaPravoNaZam = false;
                    }

                    if (bolMaPravoNaZam)
                    {
                        // Employees without a right keep bolZobrazitZam false from the top of the
                        // loop, so only those with a right reach the period test.
                        bolZobrazitZam = ZamestnanecZamestnanVObdobi(datZamestnanOd, datZamestnanDo, datZobrazovaneObdobiOd, datZobrazovaneObdobiDo, bolZobrazitVsechnyZamestnance); // muze se zakazat zobrazit zamestnance dle jeho opravneni
                    }


                    // Department nodes are top-level with Tag 0. Employee nodes are their
                    // children, with Tag set to the employee ID.
                    if (bolZobrazitZam)
                    {
                        // The first shown employee without a department creates one top-level node
                        // with empty text, and bolJmenoOddeleniMame records that this node exists.
                        if (string.IsNullOrEmpty(strFirmaOddeleni) && !bolJmenoOddeleniMame)
                        {
                            nodeFirmaOddeleni = tv.Nodes.Add(strFirmaOddeleni);
                            nodeFirmaOddeleni.Tag = 0;
                            bolJmenoOddeleniMame = true;
                        }

                        // A new department node is created when the department text differs from
                        // the last one that produced a node. For example, shown rows from
                        // departments X, X, Y give nodes X and Y, with the first two employees
                        // under X.
                        if (strFirmaOddeleniOld != strFirmaOddeleni && !bolJmenoOddeleniMame)
                        {
                            nodeFirmaOddeleni = tv.Nodes.Add(strFirmaOddeleni);
                            nodeFirmaOddeleni.Tag = 0;
                            strFirmaOddeleniOld = strFirmaOddeleni;
                        }

                        // The employee is added under the current department node, and the Tag
                        // carries the ID for later selection.
                        nodeFirmaOddeleni.Nodes.Add(strZamestnaneciJmeno).Tag = intZamestnanecID;
                    }
                }
                dr1.Close();
            }
            conn.Close();

            // ExpandAll opens every department, so all loaded employees are visible.
            tv.ExpandAll();

            try // může nastat výjimka
            {
                // Selects the first top-level node. When nothing was added, Nodes[0] throws
                // ArgumentOutOfRangeException, the empty catch absorbs it, and the tree is left
                // with no selection.
                tv.SelectedNode = tv.Nodes[0];
            }
            catch
            {
            }

            Cursor.Current = Cursors.Default;
        }


        // nacte zamestnance do tree view TreeView_NaplZamestnanci, ktere muzou zadavat absence
        // a zaroven kontroluje, zda je zaměstnanec aktivni na ladovaném obdobi
        static public void TreeView_NaplZamestnanciAbsence(TreeView tv, bool bolZobrazitVsechnyZamestnance, DateTime? datZobrazovaneObdobiOd, DateTime? datZobrazovaneObdobiDo)
        {
            // Loads and filters exactly as TreeView_NaplZamestnanci does. It also marks employees
            // that have entries in the counts from ClassAbsence.ZamestnanciNeschvaleneAbsence for
            // the shown period.
            int intZamestnanecID;
            string strZamestnaneciJmeno = string.Empty;
            string strFirmaOddeleni = string.Empty;
            DateTime? datZamestnanOd = null;
            DateTime? datZamestnanDo = null;
            CultureInfo myCI = new CultureInfo("cs-CZ");
            Color colorBckSchvalene = SystemColors.Info;
            string strFirmaOddeleniOld = string.Empty;
            bool bolJmenoOddeleniMame = false;
            bool bolZobrazitZam = false;
            bool bolMaPravoNaZam = false;
            string strWherePodminka = string.Empty;

            tv.Nodes.Clear();
            Cursor.Current = Cursors.WaitCursor;

            if (!bolZobrazitVsechnyZamestnance)
            {
                strWherePodminka = "WHERE (SkrytDochazku = @SkrytDochazku) ";
            }

            string strQuery = "SELECT ZamestnanecID, ZamestnanOd, ZamestnanDo, FirmaOddeleni FROM tblZamestnanci " +
                                "LEFT OUTER JOIN tblFirmaOddeleni ON tblZamestnanci.FirmaOddeleniID = tblFirmaOddeleni.FirmaOddeleniID " +
                                strWherePodminka +
                                "ORDER BY (CASE WHEN tblFirmaOddeleni.Poradi IS NULL THEN 1000 ELSE tblFirmaOddeleni.Poradi END), tblZamestnanci.Prijmeni, tblZamestnanci.Jmeno";

            Dictionary<int, int> dictPocetNezadanychAbsenci = new Dictionary<int, int>();
            // Both period ends must have values here, because .Value on a null DateTime? throws
            // InvalidOperationException. The dictionary maps employee ID to a count that is shown
            // next to the name.
            dictPocetNezadanychAbsenci = ClassAbsence.ZamestnanciNeschvaleneAbsence(datZobrazovaneObdobiOd.Value, datZobrazovaneObdobiDo.Value);

            TreeNode nodeFirmaOddeleni = null;
            TreeNode node;

            SqlConnection conn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            conn.Open();
            using (SqlCommand cmd = new SqlCommand(strQuery, conn))
            {
                cmd.Parameters.Add(new SqlParameter("@SkrytDochazku", bolZobrazitVsechnyZamestnance));

                foreach (SqlParameter param in cmd.Parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
                SqlDataReader dr1 = cmd.ExecuteReader();

                while (dr1.Read())
                {
                    bolZobrazitZam = false; // vychozi; předělá se na true pouze tehdy, pokud je splněna alespoň jedna podmínka, že se má zobrazit
                    intZamestnanecID = Convert.ToInt32(dr1["ZamestnanecID"]);
                    strFirmaOddeleni = Convert.ToString(dr1["FirmaOddeleni"]);
                    strZamestnaneciJmeno = ZamestnanecJmenoFromZamestnanecID(intZamestnanecID, ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance);

                    datZamestnanOd = null;
                    datZamestnanDo = null;

                    if (dr1["ZamestnanOd"] != DBNull.Value)
                    {
                        datZamestnanOd = Convert.ToDateTime(dr1["ZamestnanOd"], myCI);
                    }
                    else
                    {
                        datZamestnanOd = null;
                    }

                    if (dr1["ZamestnanDo"] != DBNull.Value)
                    {
                        datZamestnanDo = Convert.ToDateTime(dr1["ZamestnanDo"], myCI);
                    }
                    else
                    {
                        datZamestnanDo = null;
                    }

                    if (UzivatelskePravoNaZamestnance(intZamestnanecID) >= 1)
                    {
                        bolMaPravoNaZam = true;
                    }
                    else
                    {
                        bolMaPravoNaZam = false;
                    }

                    if (bolMaPravoNaZam)
                    {
                        bolZobrazitZam = ZamestnanecZamestnanVObdobi(datZamestnanOd, datZamestnanDo, datZobrazovaneObdobiOd, datZobrazovaneObdobiDo, bolZobrazitVsechnyZamestnance); // muze se zakazat zobrazit zamestnance dle jeho opravneni
                    }


                    if (bolZobrazitZam)
                    {
                        if (string.IsNullOrEmpty(strFirmaOddeleni) && !bolJmenoOddeleniMame)
                        {
                            nodeFirmaOddeleni = tv.Nodes.Add(strFirmaOddeleni);
                            nodeFirmaOddeleni.Tag = 0;
                            bolJmenoOddeleniMame = true;
                        }

                        if (strFirmaOddeleniOld != strFirmaOddeleni && !bolJmenoOddeleniMame)
                        {
                            nodeFirmaOddeleni = tv.Nodes.Add(strFirmaOddeleni);
                            nodeFirmaOddeleni.Tag = 0;
                            strFirmaOddeleniOld = strFirmaOddeleni;
                        }

                        // An employee with an entry gets the count in brackets, so a count of 3
                        // turns "A B" into "A B (3)". Employees without an entry keep the plain
                        // name.
                        if (dictPocetNezadanychAbsenci.ContainsKey(intZamestnanecID))
                        {
                            strZamestnaneciJmeno = strZamestnaneciJmeno + " (" + dictPocetNezadanychAbsenci[intZamestnanecID].ToString() + ")";
                        }

                        // The node is kept in a variable so that its color and Tag can be set
                        // after it has been added.
                        node = nodeFirmaOddeleni.Nodes.Add(strZamestnaneciJmeno);

                        if (dictPocetNezadanychAbsenci.ContainsKey(intZamestnanecID))
                        {
                            // Only employees with a count get the SystemColors.Info background,
                            // and the others keep the tree's default color.
                            node.BackColor = colorBckSchvalene;
                        }

                        node.Tag = intZamestnanecID;
                        
                    }
                }
                dr1.Close();
            }
            conn.Close();

            tv.ExpandAll();

            try // může nastat výjimka
            {
                tv.SelectedNode = tv.Nodes[0];
            }
            catch
            {
            }

            Cursor.Current = Cursors.Default;

        }


        // nacte zamestnance do tree view TreeView_NaplZamestnanciSeznamNastaveni a zaroven kontroluje, zda je
        // zaměstnanec aktivni dnes  + vraci pocet nactenych zamestnancu
        // typZobrazeniZam = 0 všichni; 1 aktivní; 2 neaktivní
        static public int TreeView_NaplZamestnanciSeznamNastaveni(TreeView tv, int intTypZobrazeniZam, DateTime? datZobrazovatKeDni)
        {
            // Returns the number of employee nodes added; department nodes are not counted.
            int intPocetZamestnancu = 0;

            int intZamestnanecID;
            string strZamestnaneciJmeno = string.Empty;
            string strFirmaOddeleni = string.Empty;
            DateTime? datZamestnanOd = null;
            DateTime? datZamestnanDo = null;
            CultureInfo myCI = new CultureInfo("cs-CZ");
            string strFirmaOddeleniOld = string.Empty;
            bool bolJmenoOddeleniMame = false;
            bool bolZobrazitZam = false;
            string strWherePodminka = string.Empty;
            strWherePodminka = "";

            // This filler has no WHERE clause, so employees with SkrytDochazku set are loaded too.
            // Activity is judged against today, not a chosen period.
            tv.Nodes.Clear();
            Cursor.Current = Cursors.WaitCursor;

            string strQuery = "SELECT ZamestnanecID, ZamestnanOd, ZamestnanDo, FirmaOddeleni FROM tblZamestnanci " +
                                "LEFT OUTER JOIN tblFirmaOddeleni ON tblZamestnanci.FirmaOddeleniID = tblFirmaOddeleni.FirmaOddeleniID " +
                                strWherePodminka +
                                "ORDER BY (CASE WHEN tblFirmaOddeleni.Poradi IS NULL THEN 1000 ELSE tblFirmaOddeleni.Poradi END), tblZamestnanci.Prijmeni, tblZamestnanci.Jmeno";


            // The parameter dictionary is empty because this query has no placeholders.
            Dictionary<string, Object> dictParametryQry = new Dictionary<string, Object>();

            SqlConnection myConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            // ClassSpolecneMetody.UnivesalSqlDataReader receives the connection object. This
            // method closes the reader and then the connection after the loop.
            SqlDataReader dr = ClassSpolecneMetody.UnivesalSqlDataReader(myConnection, strQuery, dictParametryQry, false);


            TreeNode nodeFirmaOddeleni = null;
            TreeNode node;
            // font_aktivni is the struck-out font and goes to employees not active today.
            // font_neaktivni is the regular font and goes to active ones.
            System.Drawing.Font font_aktivni = new System.Drawing.Font(tv.Font, System.Drawing.FontStyle.Strikeout);
            System.Drawing.Font font_neaktivni = new System.Drawing.Font(tv.Font, System.Drawing.FontStyle.Regular);
            bool bolZamestnanecAktivni = false;

            while (dr.Read())
            {
                bolZobrazitZam = false; // vychozi; předělá se na true pouze tehdy, pokud je splněna alespoň jedna podmínka, že se má zobrazit
                bolZamestnanecAktivni = false;
                intZamestnanecID = Convert.ToInt32(dr["ZamestnanecID"]);
                strFirmaOddeleni = Convert.ToString(dr["FirmaOddeleni"]);
                strZamestnaneciJmeno = ZamestnanecJmenoFromZamestnanecID(intZamestnanecID, ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance);

                datZamestnanOd = null;
                datZamestnanDo = null;

                if (dr["ZamestnanOd"] != DBNull.Value)
                {
                    datZamestnanOd = Convert.ToDateTime(dr["ZamestnanOd"], myCI);
                }
                else
                {
                    datZamestnanOd = null;
                }

                if (dr["ZamestnanDo"] != DBNull.Value)
                {
                    datZamestnanDo = Convert.ToDateTime(dr["ZamestnanDo"], myCI);
                }
                else
                {
                    datZamestnanDo = null;
                }

                // Passing today as both period ends, with false, turns the overlap test into
                // "employed today". That covers no dates at all, a start on or before today, an
                // end on or after today, or both dates around today.
                bolZamestnanecAktivni = ZamestnanecZamestnanVObdobi(datZamestnanOd, datZamestnanDo, DateTime.Today, DateTime.Today, false);

                // Only employees with a right above 0 are considered. Mode 0 shows all of them,
                // mode 1 only those active today, and mode 2 only those not active today. Any
                // other mode shows none, and the method returns 0.
                if (UzivatelskePravoNaZamestnance(intZamestnanecID) > 0)
                {
                    switch (intTypZobrazeniZam)
                    {
                        case 0:
                            bolZobrazitZam = true;
                            break;
                        case 1:
                            if (bolZamestnanecAktivni)
                            {
                                bolZobrazitZam = true;
                            }

                            break;
                        case 2:
                            if (!bolZamestnanecAktivni)
                            {
                                bolZobrazitZam = true;
                            }

                            break;
                        default:
                            break;
                    }
                }

                if (bolZobrazitZam)
                {
                    if (string.IsNullOrEmpty(strFirmaOddeleni) && !bolJmenoOddeleniMame)
                    {
                        nodeFirmaOddeleni = tv.Nodes.Add(strFirmaOddeleni);
                        nodeFirmaOddeleni.Tag = 0;
                        bolJmenoOddeleniMame = true;
                    }

                    if (strFirmaOddeleniOld != strFirmaOddeleni && !bolJmenoOddeleniMame)
                    {
                        nodeFirmaOddeleni = tv.Nodes.Add(strFirmaOddeleni);
                        nodeFirmaOddeleni.Tag = 0;
                        strFirmaOddeleniOld = strFirmaOddeleni;
                    }

                    // Groups nodes under departments in the same way as the other tree fillers,
                    // with Tag 0 on department nodes.
                    node = nodeFirmaOddeleni.Nodes.Add(strZamestnaneciJmeno);

                    // Font choice follows today's activity, not the display mode, so mode 0 shows
                    // active and inactive employees side by side with different fonts.
                    if (bolZamestnanecAktivni)
                    {
                        node.NodeFont = font_neaktivni;
                    }
                    else
                    {
                        node.NodeFont = font_aktivni;
                    }

                    node.Tag = intZamestnanecID;

                    // Counted only after the node has been added, so hidden employees never raise
                    // the total.
                    intPocetZamestnancu++;
                }
            }
            dr.Close();
            myConnection.Close();
            tv.ExpandAll();

            try // může nastat výjimka
            {
                tv.SelectedNode = tv.Nodes[0];
            }
            catch
            {
            }

            Cursor.Current = Cursors.Default;

            return intPocetZamestnancu;
        }


        // funkce pro kontrolu ci je v treeView volba
        static public void TreeView_NastavZamestnanceDleVolby(TreeView tv, int intPosledniZobrazenyZamestnanec, bool bolPosledniZobrZamestnanecDleUzivatelskehoNastaveni)
        {
            /*Vyberte zaměstnance dle voleb:                                   VyberZamestnancePoOtevreniAgendy
                0 - ... zvoleného zaměstnance v posledním zobrazení
				1 - ... zvoleného zaměstnance v posledním zobrazení agendy v tomto PC (přihlášeného uživatele), je-li dostupný (závisí na nastavení níže)
				3 - ponechat vždy seznam zaměstnanců bez výběru*/


            int intVol = Convert.ToInt32(ClassSpolecneMetody.CtiUzivatelskeNastaveni("VyberZamestnancePoOtevreniAgendy", "int"));

            // When the caller passes false, the saved choice is overridden with 1, so the employee
            // given in intPosledniZobrazenyZamestnanec is selected whatever the user setting says.
            if (!bolPosledniZobrZamestnanecDleUzivatelskehoNastaveni)
            {
                intVol = 1;
            }

            // Option 3 returns at once and leaves whatever selection the tree already has, for
            // example the first node chosen by the tree fillers.
            if (intVol == 3)
                return;

            int intZamestnanecID = 0;

            // Walks only two levels, the department nodes and their employee children, which is
            // the shape the tree fillers build.
            TreeNodeCollection nodesA = tv.Nodes;
            TreeNodeCollection nodes1 = null;

            for (int i = 0; i < nodesA.Count; i++)
            {
                nodes1 = nodesA[i].Nodes;

                for (int k = 0; k < nodesA[i].Nodes.Count; k++)
                {
                    // A Tag that cannot be converted to int counts as 0. Such a node then matches
                    // only when intPosledniZobrazenyZamestnanec is 0.
                    try
                    {
                        intZamestnanecID = Convert.ToInt32(nodes1[k].Tag);
                    }
                    catch
                    {
                        intZamestnanecID = 0;
                    }

                    // Options 0 and 1 both select the node whose Tag equals
                    // intPosledniZobrazenyZamestnanec. The break leaves only the inner loop, so
                    // the remaining departments are still scanned. Any option other than 0, 1 or 3
                    // runs the loops but selects nothing.
                    if (intVol == 0)
                    {
                        if (intZamestnanecID != intPosledniZobrazenyZamestnanec)
                        {
                            continue;
                        }
                        else
                        {
                            tv.SelectedNode = tv.Nodes[i].Nodes[k];
                            break;
                        }

                    }
                    else if (intVol == 1 && intZamestnanecID == intPosledniZobrazenyZamestnanec)
                    {
                        tv.SelectedNode = tv.Nodes[i].Nodes[k];
                        break;
                    }
                }
            }

        }


        // zobrazi vsechny zamestnance ve zvolenem obdobi
        static public void ZobrazitZamestnanceVeZvolenemObdobi(DataGridView dgvZamestnanci, CheckBox chkOznaciOdznacit, bool bolZobrazitNeaktivniZamestnance)
        {
            // Fills a grid with every employee whose end date fits the chosen mode, grouped under
            // department header rows. Rights are not checked here. Employee rows hold the ID, an
            // empty second cell and the name, and header rows hold only the department in the
            // third cell.
            int intZamestnanecID;
            string strZamestnaneciJmeno = string.Empty;
            DateTime? datZamestnanOd = null;
            DateTime? datZamestnanDo = null;
            CultureInfo myCI = new CultureInfo("cs-CZ");
            bool bolZobrazit = false;
            bool bolKodOddeleni = false;
            string kodOddeleniOld = null;
            string kodOddeleneni = null;
            // i is the index of the next row to be added, so Rows[i] right after a header Add is
            // that header. It grows by one for each header row and each employee row.
            int i = 0;
            Color colorBckOddezalovani = SystemColors.ControlDark;

            dgvZamestnanci.Rows.Clear();
            chkOznaciOdznacit.Checked = false;

            string strQuery = string.Empty;

            strQuery = "SELECT ZamestnanecID, ZamestnanOd, ZamestnanDo, FirmaOddeleni FROM tblZamestnanci " +
                                "LEFT OUTER JOIN tblFirmaOddeleni ON tblZamestnanci.FirmaOddeleniID = tblFirmaOddeleni.FirmaOddeleniID " +
                                "ORDER BY (CASE WHEN tblFirmaOddeleni.Poradi IS NULL THEN 1000 ELSE tblFirmaOddeleni.Poradi END), tblZamestnanci.Prijmeni, tblZamestnanci.Jmeno";

            Dictionary<string, Object> dictParametryQry = new Dictionary<string, Object>();

            SqlConnection myConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            SqlDataReader dr = ClassSpolecneMetody.UnivesalSqlDataReader(myConnection, strQuery, dictParametryQry, false);

            while (dr.Read())
            {
                bolZobrazit = false;// vychozi; předělá se na true pouze tehdy, pokud je splněna alespoň jedna podmínka, že se má zobrazit
                bolKodOddeleni = false;
                intZamestnanecID = Convert.ToInt32(dr["ZamestnanecID"]);

                if (dr["ZamestnanOd"] != DBNull.Value)
                {
                    datZamestnanOd = Convert.ToDateTime(dr["ZamestnanOd"], myCI);
                }

                if (dr["ZamestnanDo"] != DBNull.Value)
                {
                    datZamestnanDo = Convert.ToDateTime(dr["ZamestnanDo"], myCI);
                }
                else
                {
                    datZamestnanDo = null;
                }

                // Only ZamestnanDo decides. With bolZobrazitNeaktivniZamestnance, only end dates
                // before today pass. Otherwise, end dates of today or later and empty end dates
                // pass. For example, an end date of yesterday shows only in the inactive list, and
                // no end date shows only in the active list.
                if (bolZobrazitNeaktivniZamestnance)
                {
                    if (datZamestnanDo < DateTime.Today)
                    {
                        bolZobrazit = true;
                    }
                }

                if (!bolZobrazitNeaktivniZamestnance)
                {
                    if (datZamestnanDo >= DateTime.Today)
                    {
                        bolZobrazit = true;
                    }
                }

                // A null end date makes both lifted comparisons above false, so this separate test
                // is what puts employees without an end date into the active list.
                if (!bolZobrazitNeaktivniZamestnance && datZamestnanDo == null)
                {
                    bolZobrazit = true;
                }

                if (bolZobrazit)
                {
                    if (dr["FirmaOddeleni"] != DBNull.Value)
                    {
                        kodOddeleneni = Convert.ToString(dr["FirmaOddeleni"]);
                    }
                    else
                    {
                        kodOddeleneni = null;
                    }


                    // A header is added when a shown employee's department differs from the
                    // previous shown one. The first named department gets one, and a leading run
                    // without a department gets none. A missing department after a named one
                    // produces a header with an empty cell.
                    if (kodOddeleniOld == null && kodOddeleneni != null)
                    {
                        kodOddeleniOld = kodOddeleneni;
                        bolKodOddeleni = true;
                    }

                    else if (kodOddeleneni != kodOddeleniOld)
                    {
                        kodOddeleniOld = kodOddeleneni;
                        bolKodOddeleni = true;
                    }
                    else
                    {
                        bolKodOddeleni = false;
                    }
                }

                // bolKodOddeleni is reset on each row and set only for shown rows, so hidden
                // employees never add a header.
                if (bolKodOddeleni)
                {
                    dgvZamestnanci.Rows.Add(null, null, kodOddeleneni);
                    dgvZamestnanci.Rows[i].DefaultCellStyle.BackColor = colorBckOddezalovani;
                    i++;
                }

                if (bolZobrazit)
                {
                    Zamestnanec zam = new Zamestnanec(intZamestnanecID);

                    strZamestnaneciJmeno = ZamestnanecJmenoFromZamestnanecID(intZamestnanecID, ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance);

                    // The employee ID goes in the first cell so that the grid's owner can tell
                    // employee rows from header rows, whose first cell is null.
                    dgvZamestnanci.Rows.Add(intZamestnanecID, null, strZamestnaneciJmeno);

                    i++;
                }
            }
            dr.Close();
            myConnection.Close();
        }

        /// <summary>
        /// Holds the rights of one chosen user, keyed by employee ID.
        /// dictUzivatelskaPravaNaZamestnance2Fill fills it and ZobrazitZamestnanceVeZvolenemObdobi2
        /// reads it. Being static, it keeps the last user loaded until the next fill.
        /// </summary>
        public static Dictionary<int, int> dictUzivatelskaPravaNaZamestnance2 = new Dictionary<int, int>();
        // zobrazi zamestnance s pravy uzivatele ulozenymi v dictUzivatelskaPravaNaZamestnance2
        static public void ZobrazitZamestnanceVeZvolenemObdobi2(DataGridView dgvZamestnanci, int intUzivatelID, bool bolZobrazitNeaktivniZamestnance)
        {
            // Uses the same row filter by end date and the same header logic as
            // ZobrazitZamestnanceVeZvolenemObdobi. Each employee row gets two check values derived
            // from dictUzivatelskaPravaNaZamestnance2, which must already hold the wanted user's
            // rights.
            int intZamestnanecID;
            string strZamestnaneciJmeno = string.Empty;
            DateTime? datZamestnanOd = null;
            DateTime? datZamestnanDo = null;
            CultureInfo myCI = new CultureInfo("cs-CZ");
            bool bolZobrazit = false;
            bool bolKodOddeleni = false;
            string kodOddeleniOld = null;
            string kodOddeleneni = null;
            int i = 0;
            Color colorBckOddezalovani = SystemColors.ControlDark;
            int intPravoZam = 0;
            bool bolCteniZadani = false;
            bool bolCteniZadaniPlus = false;

            dgvZamestnanci.Rows.Clear();

            string strQuery = string.Empty;
            strQuery = "SELECT ZamestnanecID, ZamestnanOd, ZamestnanDo, FirmaOddeleni FROM tblZamestnanci " +
                                "LEFT OUTER JOIN tblFirmaOddeleni ON tblZamestnanci.FirmaOddeleniID = tblFirmaOddeleni.FirmaOddeleniID " +
                                "ORDER BY (CASE WHEN tblFirmaOddeleni.Poradi IS NULL THEN 1000 ELSE tblFirmaOddeleni.Poradi END), tblZamestnanci.Prijmeni, tblZamestnanci.Jmeno";

            SqlConnection conn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            conn.Open();
            using (SqlCommand cmd = new SqlCommand(strQuery, conn))
            {
                foreach (SqlParameter param in cmd.Parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
                SqlDataReader dr1 = cmd.ExecuteReader();

                while (dr1.Read())
                {
                    bolZobrazit = false;// vychozi; předělá se na true pouze tehdy, pokud je splněna alespoň jedna podmínka, že se má zobrazit
                    bolKodOddeleni = false;
                    intPravoZam = 0;

                    intZamestnanecID = Convert.ToInt32(dr1["ZamestnanecID"]);

                    if (dr1["ZamestnanOd"] != DBNull.Value)
                    {
                        datZamestnanOd = Convert.ToDateTime(dr1["ZamestnanOd"], myCI);
                    }

                    if (dr1["ZamestnanDo"] != DBNull.Value)
                    {
                        datZamestnanDo = Convert.ToDateTime(dr1["ZamestnanDo"], myCI);
                    }
                    else
                    {
                        datZamestnanDo = null;
                    }

                    if (bolZobrazitNeaktivniZamestnance)
                    {
                        if (datZamestnanDo < DateTime.Today)
                        {
                            bolZobrazit = true;
                        }
                    }

                    if (!bolZobrazitNeaktivniZamestnance)
                    {
                        if (datZamestnanDo >= DateTime.Today)
                        {
                            bolZobrazit = true;
                        }
                    }

                    if (!bolZobrazitNeaktivniZamestnance && datZamestnanDo == null)
                    {
                        bolZobrazit = true;
                    }

                    if (bolZobrazit)
                    {
                        if (dr1["FirmaOddeleni"] != DBNull.Value)
                        {
                            kodOddeleneni = Convert.ToString(dr1["FirmaOddeleni"]);
                        }
                        else
                        {
                            kodOddeleneni = null;
                        }


                        if (kodOddeleniOld == null && kodOddeleneni != null)
                        {
                            kodOddeleniOld = kodOddeleneni;
                            bolKodOddeleni = true;
                        }

                        else if (kodOddeleneni != kodOddeleniOld)
                        {
                            kodOddeleniOld = kodOddeleneni;
                            bolKodOddeleni = true;
                        }
                        else
                        {
                            bolKodOddeleni = false;
                        }
                    }


                    if (bolKodOddeleni)
                    {
                        // Header rows put the department in the second cell here, matching this
                        // grid's column layout: ID, name and the two rights.
                        dgvZamestnanci.Rows.Add(null, kodOddeleneni, null, null);
                        dgvZamestnanci.Rows[i].DefaultCellStyle.BackColor = colorBckOddezalovani;
                        i++;
                    }


                    if (bolZobrazit)
                    {
                        // An employee missing from the dictionary throws KeyNotFoundException,
                        // which is caught and turned into right 0, leaving both boxes clear.
                        try
                        {
                            intPravoZam = dictUzivatelskaPravaNaZamestnance2[intZamestnanecID];
                        }
                        catch
                        {
                            intPravoZam = 0;
                        }
                                            
                        // Right 1 checks only the first box, and right 2 checks both. A right of 0
                        // or any other value leaves both clear. For example, right 2 gives the row
                        // (ID, name, true, true).
                        switch (intPravoZam)
                        {
                            case 0:
                                bolCteniZadani = false;
                                bolCteniZadaniPlus = false;
                                break;
                            case 1:
                                bolCteniZadani = true;
                                bolCteniZadaniPlus = false;
                                break;
                            case 2:
                                bolCteniZadani = true;
                                bolCteniZadaniPlus = true;
                                break;
                            default:
                                bolCteniZadani = false;
                                bolCteniZadaniPlus = false;
                                break;
                        }

                        Zamestnanec zam = new Zamestnanec(intZamestnanecID);

                        strZamestnaneciJmeno = ZamestnanecJmenoFromZamestnanecID(intZamestnanecID, ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance);

                        // The two booleans go into the third and fourth cells, which the grid
                        // shows as its two rights columns.
                        dgvZamestnanci.Rows.Add(intZamestnanecID, strZamestnaneciJmeno, bolCteniZadani, bolCteniZadaniPlus);

                        i++;
                    }
                }
            }
            conn.Close();

        }


        // naplneni sloniku uzivatelskych prav pro prihlaseneho uzivatele

        static public void dictUzivatelskaPravaNaZamestnancePrihlasenyUzivatel()
        {
            // Clears the dictionary and refills it for
            // ClassGlobalniPromenne.intPrihlasenyUzivatelID, mapping employee ID to the Opravneni
            // value. UzivatelskePravoNaZamestnance and every tree filler read this dictionary, so
            // it must be filled before they run.
            ClassGlobalniPromenne.dictUzivatelskaPravaNaZamestnance.Clear(); // vyprazdnit slovnik uzivatelskych prav na zamestnance

            int intZamestnanecID;
            int intTypOpravneni;

            string strQuery = string.Empty;

            strQuery = "SELECT ZamestnanecID, Opravneni FROM tblZamestnanciPrava WHERE UzivatelID = @UzivatelID";
            Dictionary<string, Object> dictParametryQry = new Dictionary<string, Object>();
            dictParametryQry.Add("@UzivatelID", ClassGlobalniPromenne.intPrihlasenyUzivatelID);

            SqlConnection myConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            SqlDataReader dr = ClassSpolecneMetody.UnivesalSqlDataReader(myConnection, strQuery, dictParametryQry, false);

            while (dr.Read())
            {
                intZamestnanecID = Convert.ToInt32(dr["ZamestnanecID"]);
                intTypOpravneni = Convert.ToInt32(dr["Opravneni"]);

                // Add throws ArgumentException if the same employee ID comes back twice for this
                // user.
                ClassGlobalniPromenne.dictUzivatelskaPravaNaZamestnance.Add(intZamestnanecID, intTypOpravneni);

            }
            dr.Close();
            myConnection.Close();
        }

        // naplneni slovniku uzivatelskych prav na zamestnance pro zvoleneho uzivatele
        static public void dictUzivatelskaPravaNaZamestnance2Fill(int intUzivatelID)
        {
            // Loads the same data as the logged-in user's fill, but for intUzivatelID and into the
            // static dictUzivatelskaPravaNaZamestnance2. Clearing first ensures that rights of a
            // previously loaded user do not remain.
            dictUzivatelskaPravaNaZamestnance2.Clear(); // vyprazdnit slovnik uzivatelskych prav na zamestnance

            int intZamestnanecID;
            int intTypOpravneni;

            string strQuery = string.Empty;

            strQuery = "SELECT ZamestnanecID, Opravneni FROM tblZamestnanciPrava WHERE UzivatelID = @UzivatelID";

            SqlConnection conn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            conn.Open();
            using (SqlCommand cmd = new SqlCommand(strQuery, conn))
            {
                cmd.Parameters.Add(new SqlParameter("@UzivatelID", intUzivatelID));

                foreach (SqlParameter param in cmd.Parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }

                SqlDataReader dr1 = cmd.ExecuteReader();

                while (dr1.Read())
                {
                    intZamestnanecID = Convert.ToInt32(dr1["ZamestnanecID"]);
                    intTypOpravneni = Convert.ToInt32(dr1["Opravneni"]);

                    // As in the other fill, Add throws ArgumentException on a repeated employee ID
                    // for this user.
                    dictUzivatelskaPravaNaZamestnance2.Add(intZamestnanecID, intTypOpravneni);
                }
            }
            conn.Close();
        }

        // naplní seznam prav na zamestanecID pro jednotlivé uživatele
        public static Dictionary<int, int> dicZamestnanecPravaUzivatelu = new Dictionary<int, int>();
        /// <summary>
        /// Loads the opposite direction to the two fills above: every user ID with its Opravneni
        /// value for one employee. The results go into the static dicZamestnanecPravaUzivatelu
        /// declared just above, replacing what it held.
        /// </summary>
        static public void dicZamestnanecPravaUzivateleFill(int intZamestnanecID)
        {
            dicZamestnanecPravaUzivatelu.Clear(); // vyprazdnit slovnik uzivatelskych prav na zamestnance

            int intUzivatelID;
            int intTypOpravneni;

            string strQuery = string.Empty;

            strQuery = "SELECT UzivatelID, Opravneni FROM tblZamestnanciPrava WHERE ZamestnanecID = @ZamestnanecID";
            Dictionary<string, Object> dictParametryQry = new Dictionary<string, Object>();
            dictParametryQry.Add("@ZamestnanecID", intZamestnanecID);
            
            SqlConnection myConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            SqlDataReader dr = ClassSpolecneMetody.UnivesalSqlDataReader(myConnection, strQuery, dictParametryQry, false);

            while (dr.Read())
            {
                intUzivatelID = Convert.ToInt32(dr["UzivatelID"]);
                intTypOpravneni = Convert.ToInt32(dr["Opravneni"]);

                dicZamestnanecPravaUzivatelu.Add(intUzivatelID, intTypOpravneni);

            }
            dr.Close();
            myConnection.Close();
        }

        // vraceni prava k prislusnemu zamestnanci
        static public int UzivatelskePravoNaZamestnance(int intZamestnanecID)
        {
            // Looks the ID up in the logged-in user's rights. A missing key throws
            // KeyNotFoundException, which the empty catch turns into 0, so an employee with no
            // stored right counts as having none.
            int intOpravneni = 0;
            try
            {
                intOpravneni = ClassGlobalniPromenne.dictUzivatelskaPravaNaZamestnance[intZamestnanecID];
            }

            catch
            {
            }

            return intOpravneni;
        }

        /// <summary>
        /// Builds the same tree as TreeView_NaplZamestnanciAbsence in its constructor. It also
        /// keeps two totals in public fields that the caller reads after construction.
        /// </summary>
        public class NaplnTreeViewAbsence
        {
            /// <summary>
            /// Counts the employee nodes added; department nodes are not included.
            /// </summary>
            public int intPocetZamestnancuvTree;
            /// <summary>
            /// Sums the bracketed counts over all employees placed in the tree. For example, two
            /// employees showing (2) and (3) give 5, and employees hidden by rights or period add
            /// nothing.
            /// </summary>
            public int intPocetNeschvalenychAbsenci;

            /// <summary>
            /// All the work runs at construction. The totals start at the int default of 0 and are
            /// only increased here, so each refresh needs a new instance.
            /// </summary>
            public NaplnTreeViewAbsence(TreeView tv, bool bolZobrazitVsechnyZamestnance, DateTime? datZobrazovaneObdobiOd, DateTime? datZobrazovaneObdobiDo)
            {
                int intZamestnanecID;
                string strZamestnaneciJmeno = string.Empty;
                string strFirmaOddeleni = string.Empty;
                DateTime? datZamestnanOd = null;
                DateTime? datZamestnanDo = null;
                CultureInfo myCI = new CultureInfo("cs-CZ");
                Color colorBckSchvalene = SystemColors.Info;
                string strFirmaOddeleniOld = string.Empty;
                bool bolJmenoOddeleniMame = false;
                bool bolZobrazitZam = false;
                bool bolMaPravoNaZam = false;
                string strWherePodminka = string.Empty;

                tv.Nodes.Clear();
                Cursor.Current = Cursors.WaitCursor;

                if (!bolZobrazitVsechnyZamestnance)
                {
                    strWherePodminka = "WHERE (SkrytDochazku = @SkrytDochazku) ";
                }

                string strQuery = "SELECT ZamestnanecID, ZamestnanOd, ZamestnanDo, FirmaOddeleni FROM tblZamestnanci " +
                                    "LEFT OUTER JOIN tblFirmaOddeleni ON tblZamestnanci.FirmaOddeleniID = tblFirmaOddeleni.FirmaOddeleniID " +
                                    strWherePodminka +
                                    "ORDER BY (CASE WHEN tblFirmaOddeleni.Poradi IS NULL THEN 1000 ELSE tblFirmaOddeleni.Poradi END), tblZamestnanci.Prijmeni, tblZamestnanci.Jmeno";

                Dictionary<int, int> dictPocetNezadanychAbsenci = new Dictionary<int, int>();
                // Both period ends must be non-null, because .Value throws
                // InvalidOperationException otherwise.
                dictPocetNezadanychAbsenci = ClassAbsence.ZamestnanciNeschvaleneAbsence(datZobrazovaneObdobiOd.Value, datZobrazovaneObdobiDo.Value);

                TreeNode nodeFirmaOddeleni = null;
                TreeNode node;

                SqlConnection conn = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
                conn.Open();
                using (SqlCommand cmd = new SqlCommand(strQuery, conn))
                {
                    cmd.Parameters.Add(new SqlParameter("@SkrytDochazku", bolZobrazitVsechnyZamestnance));

                    foreach (SqlParameter param in cmd.Parameters)
                    {
                        if (param.Value == null)
                        {
                            param.Value = DBNull.Value;
                        }
                    }
                    SqlDataReader dr1 = cmd.ExecuteReader();

                    while (dr1.Read())
                    {
                        bolZobrazitZam = false; // vychozi; předělá se na true pouze tehdy, pokud je splněna alespoň jedna podmínka, že se má zobrazit
                        intZamestnanecID = Convert.ToInt32(dr1["ZamestnanecID"]);
                        strFirmaOddeleni = Convert.ToString(dr1["FirmaOddeleni"]);
                        strZamestnaneciJmeno = ZamestnanecJmenoFromZamestnanecID(intZamestnanecID, ClassGlobalniPromenne.intTypZobrazeniJmenaZamestnance);

                        datZamestnanOd = null;
                        datZamestnanDo = null;

                        if (dr1["ZamestnanOd"] != DBNull.Value)
                        {
                            datZamestnanOd = Convert.ToDateTime(dr1["ZamestnanOd"], myCI);
                        }
                        else
                        {
                            datZamestnanOd = null;
                        }

                        if (dr1["ZamestnanDo"] != DBNull.Value)
                        {
                            datZamestnanDo = Convert.ToDateTime(dr1["ZamestnanDo"], myCI);
                        }
                        else
                        {
                            datZamestnanDo = null;
                        }

                        if (UzivatelskePravoNaZamestnance(intZamestnanecID) >= 1)
                        {
                            bolMaPravoNaZam = true;
                        }
                        else
                        {
                            bolMaPravoNaZam = false;
                        }

                        if (bolMaPravoNaZam)
                        {
                            bolZobrazitZam = ClassZamestnanci.ZamestnanecZamestnanVObdobi(datZamestnanOd, datZamestnanDo, datZobrazovaneObdobiOd, datZobrazovaneObdobiDo, bolZobrazitVsechnyZamestnance); // muze se zakazat zobrazit zamestnance dle jeho opravneni
                        }


                        if (bolZobrazitZam)
                        {
                            if (string.IsNullOrEmpty(strFirmaOddeleni) && !bolJmenoOddeleniMame)
                            {
                                nodeFirmaOddeleni = tv.Nodes.Add(strFirmaOddeleni);
                                nodeFirmaOddeleni.Tag = 0;
                                bolJmenoOddeleniMame = true;
                            }

                            if (strFirmaOddeleniOld != strFirmaOddeleni && !bolJmenoOddeleniMame)
                            {
                                nodeFirmaOddeleni = tv.Nodes.Add(strFirmaOddeleni);
                                nodeFirmaOddeleni.Tag = 0;
                                strFirmaOddeleniOld = strFirmaOddeleni;
                            }

                            if (dictPocetNezadanychAbsenci.ContainsKey(intZamestnanecID))
                            {
                                // The count is added to the name and to the running total in the
                                // same step, so the total always equals the sum of the brackets in
                                // the tree.
                                strZamestnaneciJmeno = strZamestnaneciJmeno + " (" + dictPocetNezadanychAbsenci[intZamestnanecID].ToString() + ")";
                                intPocetNeschvalenychAbsenci = intPocetNeschvalenychAbsenci + dictPocetNezadanychAbsenci[intZamestnanecID];
                            }

                            node = nodeFirmaOddeleni.Nodes.Add(strZamestnaneciJmeno);

                            if (dictPocetNezadanychAbsenci.ContainsKey(intZamestnanecID))
                            {
                                node.BackColor = colorBckSchvalene;
                            }

                            node.Tag = intZamestnanecID;

                            // Incremented only for employees actually added to a department node.
                            intPocetZamestnancuvTree++;

                        }


                    }
                    dr1.Close();
                }
                conn.Close();

                tv.ExpandAll();

                try // může nastat výjimka
                {
                    tv.SelectedNode = tv.Nodes[0];
                }
                catch
                {
                }

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Holds the columns of one tblZamestnanci row, most of them in public fields. The
        /// constructor queries the row by ID at once, so creating an instance always costs a
        /// database round trip.
        /// </summary>
        public class Zamestnanec
        {
            public int ZamestnanecID;
            public int? intUzivatelID;
            public int? intFirmaOddeleniID;
            public string strTitulPred;
            public string strJmeno;
            public string strPrijmeni;
            public string strTitulZa;
            public string strJmenoGalsanix;
            public string strOsobniCislo;
            public string strUlice;
            public string strMesto;
            public string strPSC;
            public string strPoznamka;
            public DateTime? datZamestnanOd;
            public DateTime? datZamestnanDo;
            public TimeSpan? timPracovniDobaOd;
            public TimeSpan? timPracovniDobaDo;
            public double? dblDenniUvazek;
            public double? dblTydenniUvazek;
            public string strGalsanixCip1;
            public string strGalsanixCip2;
            public bool bolSkrytDochazku;
            public bool bolAutomatickePrestavky;
            public int? intPrestavka_TypPrichoduOdchoduID;
            public int? intZpusobVkladaniPrestavky;
            public TimeSpan? timPrestavkaOdXZa;
            public TimeSpan? timDelkaPrestavky;
            public double dblDovolenaRocniNarok;
            public double dblDovolenaStara;
            public double dblDovolenaDodatkova;
            public double dblDovolenaKraceni;
            public double dblSickDays;

            /// <summary>
            /// Sets every field to a default first and then copies each non-NULL column over it.
            /// </summary>
            public Zamestnanec(int intZamestnanecID)
            {
                // An ID without a row therefore yields empty strings, null dates and zero numbers
                // rather than an exception. intPrestavka_TypPrichoduOdchoduID and
                // intZpusobVkladaniPrestavky start at 0, although their type allows null.
                ZamestnanecID = intZamestnanecID;
                intFirmaOddeleniID = null;
                strTitulPred = string.Empty;
                strJmeno = string.Empty;
                strPrijmeni = string.Empty;
                strTitulZa = string.Empty;
                strJmenoGalsanix = string.Empty;
                strOsobniCislo = string.Empty;
                strUlice = string.Empty;
                strMesto = string.Empty;
                strPSC = string.Empty;
                strPoznamka = string.Empty;
                datZamestnanOd = null;
                datZamestnanDo = null;
                timPracovniDobaOd = null;
                timPracovniDobaDo = null;
                dblDenniUvazek = null;
                dblTydenniUvazek = null;
                strGalsanixCip1 = string.Empty;
                strGalsanixCip2 = string.Empty;
                bolSkrytDochazku = false;
                bolAutomatickePrestavky = false;
                intPrestavka_TypPrichoduOdchoduID = 0;
                intZpusobVkladaniPrestavky = 0;
                timPrestavkaOdXZa = null;
                timDelkaPrestavky = null;
                dblDovolenaRocniNarok = 0;
                dblDovolenaStara = 0;
                dblDovolenaDodatkova = 0;
                dblDovolenaKraceni = 0;
                dblSickDays = 0;

                // The cs-CZ culture is used only by the two date conversions below.
                CultureInfo myCI = new CultureInfo("cs-CZ");

                // Selects the columns by name, which the reads below rely on. A column missing
                // from the result would make the indexer throw.
                string strQuery = "SELECT FirmaOddeleniID, TitulPred, Jmeno, Prijmeni, TitulZa, JmenoGalsanix, OsobniCislo, Ulice, PSC, Mesto, Poznamka, ZamestnanOd, ZamestnanDo ,SkrytDochazku, PracovniDobaOd, PracovniDobaDo, DenniUvazek, TydenniUvazek, AutomatickePrestavky, ZpusobVkladaniPrestavky, Prestavka_TypPrichoduOdchoduID, PrestavkaOdXZa, DelkaPrestavky, DovolenaRocniNarok, DovolenaStara, DovolenaDodatkova, DovolenaKraceni, SickDays, GalsanixCip1, GalsanixCip2 FROM tblZamestnanci WHERE ( ZamestnanecID = @ZamestnanecID )";

                Dictionary<string, Object> dictParametryQry = new Dictionary<string, Object>();
                dictParametryQry.Add("@ZamestnanecID", intZamestnanecID);

                SqlConnection myConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
                SqlDataReader dr1 = ClassSpolecneMetody.UnivesalSqlDataReader(myConnection, strQuery, dictParametryQry, false);
                // With a unique ID at most one row comes back. Each column is copied only when it
                // is not NULL, so a NULL keeps the default set above.
                while (dr1.Read())
                {
                    if (dr1["FirmaOddeleniID"] != DBNull.Value)
                    {
                        intFirmaOddeleniID = Convert.ToInt32(dr1["FirmaOddeleniID"]);
                    }

                    if (dr1["TitulPred"] != DBNull.Value)
                    {
                        strTitulPred = Convert.ToString(dr1["TitulPred"]);
                    }

                    if (dr1["Jmeno"] != DBNull.Value)
                    {
                        strJmeno = Convert.ToString(dr1["Jmeno"]);
                    }

                    if (dr1["Prijmeni"] != DBNull.Value)
                    {
                        strPrijmeni = Convert.ToString(dr1["Prijmeni"]);
                    }

                    if (dr1["TitulZa"] != DBNull.Value)
                    {
                        strTitulZa = Convert.ToString(dr1["TitulZa"]);
                    }

                    if (dr1["JmenoGalsanix"] != DBNull.Value)
                    {
                        strJmenoGalsanix = Convert.ToString(dr1["JmenoGalsanix"]);
                    }

                    if (dr1["OsobniCislo"] != DBNull.Value)
                    {
                        strOsobniCislo = Convert.ToString(dr1["OsobniCislo"]);
                    }

                    if (dr1["Ulice"] != DBNull.Value)
                    {
                        strUlice = Convert.ToString(dr1["Ulice"]);
                    }

                    if (dr1["Mesto"] != DBNull.Value)
                    {
                        strMesto = Convert.ToString(dr1["Mesto"]);
                    }

                    if (dr1["PSC"] != DBNull.Value)
                    {
                        strPSC = Convert.ToString(dr1["PSC"]);
                    }

                    if (dr1["Poznamka"] != DBNull.Value)
                    {
                        strPoznamka = Convert.ToString(dr1["Poznamka"]);
                    }

                    if (dr1["ZamestnanOd"] != DBNull.Value)
                    {
                        datZamestnanOd = Convert.ToDateTime(dr1["ZamestnanOd"], myCI);
                    }

                    if (dr1["ZamestnanDo"] != DBNull.Value)
                    {
                        datZamestnanDo = Convert.ToDateTime(dr1["ZamestnanDo"], myCI);
                    }

                    if (dr1["SkrytDochazku"] != DBNull.Value)
                    {
                        // Convert.ToBoolean accepts the bit values SQL Server returns, giving true
                        // for 1.
                        bolSkrytDochazku = Convert.ToBoolean(dr1["SkrytDochazku"]);
                    }

                    if (dr1["PracovniDobaOd"] != DBNull.Value)
                    {
                        // The direct cast needs the column to arrive as TimeSpan, as SQL Server
                        // time columns do. The DBNull check before it keeps DBNull away from the
                        // cast.
                        timPracovniDobaOd = (TimeSpan)(dr1["PracovniDobaOd"]);
                    }

                    if (dr1["PracovniDobaDo"] != DBNull.Value)
                    {
                        timPracovniDobaDo = (TimeSpan)(dr1["PracovniDobaDo"]);
                    }

                    if (dr1["DenniUvazek"] != DBNull.Value)
                    {
                        dblDenniUvazek = Convert.ToDouble(dr1["DenniUvazek"]);
                    }

                    if (dr1["TydenniUvazek"] != DBNull.Value)
                    {
                        dblTydenniUvazek = Convert.ToDouble(dr1["TydenniUvazek"]);
                    }

                    if (dr1["AutomatickePrestavky"] != DBNull.Value)
                    {
                        bolAutomatickePrestavky = Convert.ToBoolean(dr1["AutomatickePrestavky"]);
                    }

                    if (dr1["ZpusobVkladaniPrestavky"] != DBNull.Value)
                    {
                        intZpusobVkladaniPrestavky = Convert.ToInt32(dr1["ZpusobVkladaniPrestavky"]);
                    }

                    if (dr1["Prestavka_TypPrichoduOdchoduID"] != DBNull.Value)
                    {
                        intPrestavka_TypPrichoduOdchoduID = Convert.ToInt32(dr1["Prestavka_TypPrichoduOdchoduID"]);
                    }

                    if (dr1["PrestavkaOdXZa"] != DBNull.Value)
                    {
                        timPrestavkaOdXZa = (TimeSpan)(dr1["PrestavkaOdXZa"]);
                    }

                    if (dr1["DelkaPrestavky"] != DBNull.Value)
                    {
                        timDelkaPrestavky = (TimeSpan)(dr1["DelkaPrestavky"]);
                    }

                    if (dr1["DovolenaRocniNarok"] != DBNull.Value)
                    {
                        dblDovolenaRocniNarok = Convert.ToDouble(dr1["DovolenaRocniNarok"]);
                    }

                    if (dr1["DovolenaStara"] != DBNull.Value)
                    {
                        dblDovolenaStara = Convert.ToDouble(dr1["DovolenaStara"]);
                    }

                    if (dr1["DovolenaDodatkova"] != DBNull.Value)
                    {
                        dblDovolenaDodatkova = Convert.ToDouble(dr1["DovolenaDodatkova"]);
                    }

                    if (dr1["DovolenaKraceni"] != DBNull.Value)
                    {
                        dblDovolenaKraceni = Convert.ToDouble(dr1["DovolenaKraceni"]);
                    }

                    if (dr1["SickDays"] != DBNull.Value)
                    {
                        dblSickDays = Convert.ToDouble(dr1["SickDays"]);
                    }

                    if (dr1["GalsanixCip1"] != DBNull.Value)
                    {
                        strGalsanixCip1 = Convert.ToString(dr1["GalsanixCip1"]);
                    }

                    if (dr1["GalsanixCip2"] != DBNull.Value)
                    {
                        strGalsanixCip2 = Convert.ToString(dr1["GalsanixCip2"]);
                    }
                }
                dr1.Close();
                myConnection.Close();
            }
        }

        static public int CheckZamestnanecIDFromRFID(int _intZamestnanecID, bool _bolNovyZamestnanec, string _strRFID)
        {
            // Returns the ID of another employee who already holds _strRFID in either chip column,
            // or 0 if none does. For example, if employee 7 holds the chip, checking employee 5
            // gives 7 and checking employee 7 gives 0.
            int _intZamestnanecIDfromRFID = 0;

            string strQry = "SELECT ZamestnanecID FROM tblZamestnanci WHERE (((GalsanixCip1 = @GalsanixCip1) OR(GalsanixCip2 = @GalsanixCip2)) AND ZamestnanecID <> @ZamestnanecID )";
            Dictionary<string, Object> paramDictCheckZamestnanecIDfromRFID = new Dictionary<string, Object>();

            paramDictCheckZamestnanecIDfromRFID.Add("@GalsanixCip1", _strRFID);
            paramDictCheckZamestnanecIDfromRFID.Add("@GalsanixCip2", _strRFID);

            // An existing employee is excluded by its own ID. A new employee uses 0 as the
            // excluded ID, so all stored employees are checked.
            if (!_bolNovyZamestnanec)
            {
                paramDictCheckZamestnanecIDfromRFID.Add("@ZamestnanecID", _intZamestnanecID);
            }
            else
            {
                paramDictCheckZamestnanecIDfromRFID.Add("@ZamestnanecID", 0);
            }

            SqlConnection RFIDConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            SqlDataReader readerRFID = ClassSpolecneMetody.UnivesalSqlDataReader(RFIDConnection, strQry, paramDictCheckZamestnanecIDfromRFID, false);

            // If several employees match, the last row read is returned.
            while (readerRFID.Read())
            {
                if (readerRFID["ZamestnanecID"] != DBNull.Value)
                {
                    _intZamestnanecIDfromRFID = Convert.ToInt32(readerRFID["ZamestnanecID"]);
                }
            }
            readerRFID.Close();
            RFIDConnection.Close();
            return _intZamestnanecIDfromRFID;
        }


        static public int ZamestnanecIDFromRFID(string _strRFID)
        {
            // Finds the employee whose first or second chip equals _strRFID. The result is 0 when
            // none matches, and the last row read when several do. Both chip columns are compared
            // against @GalsanixCip1 in the query.
            int _intZamestnanecID = 0;

            string strQry = "SELECT ZamestnanecID FROM tblZamestnanci WHERE(GalsanixCip1 = @GalsanixCip1) OR(GalsanixCip2 = @GalsanixCip1) ";
            Dictionary<string, Object> paramDictCheckZamestnanecIDfromRFID = new Dictionary<string, Object>();

            paramDictCheckZamestnanecIDfromRFID.Add("@GalsanixCip1", _strRFID);
            paramDictCheckZamestnanecIDfromRFID.Add("@GalsanixCip2", _strRFID);

            SqlConnection RFIDConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            SqlDataReader readerRFID = ClassSpolecneMetody.UnivesalSqlDataReader(RFIDConnection, strQry, paramDictCheckZamestnanecIDfromRFID, false);

            while (readerRFID.Read())
            {
                if (readerRFID["ZamestnanecID"] != DBNull.Value)
                {
                    _intZamestnanecID = Convert.ToInt32(readerRFID["ZamestnanecID"]);
                }
            }
            readerRFID.Close();
            RFIDConnection.Close();
            return _intZamestnanecID;
        }
    }
}
