/*
 * Turns received attendance-notification e-mails stored in tblMailyPrijate into rows of
 * tblPrichodyOdchody, and provides the database and UI helpers around that work. ZpracujEmail
 * first puts every " - H:MM" time on a line of its own. It takes the first date it finds as the
 * day of all events, then tests each later line against the TypID 1 expressions from
 * tblParsovaneVyrazy. Each hit goes to one of two handlers, which parse the user name and time,
 * resolve the employee, expression and type IDs, and insert the row through ZapisUdalostiDoDB. The
 * handlers share the previous event's timestamp by ref, so a time that goes backwards can be moved
 * to the next day; lines must therefore be handled in mail order. Problems are logged to
 * tblLogMailyChybyZpracovani, the mail's overall result is saved as its processing state, and the
 * public helpers log downloads, show the last download time in the status bar, store and look up
 * mails, and open the body or error-log dialogs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;

namespace RalnoRia
{

    /// <summary>
    /// Družina funkcí, metod a tříd sloužících ke zpracování obsahu mailů a manipulace s nimi a obsahem
    /// </summary>
    class ClassZpracovaniObsahuMailu
    {

        /// <summary>
        /// Zpracování obsahu prijateho mailu od Galsanixu
        /// </summary>
        /// <param name="myEmail"></param>
        /// <returns>
        /// 0 - v pořádku, nezapsán žádný záznam
        /// 1 - v pořádku
        /// 2 - varování
        /// </returns>
        public static int ZpracujEmail(PrijatyMailClass myEmail)
        {

            // Loaded once per mail. Only these TypID 1 expressions decide which lines become
            // events; when the list is empty, no line is examined and the mail ends with code 0.
            List<ParsovanyVyrazGalsanix> colParsovaneVyrazyDefinovaneGalsanixem = ParsovaneVyrazyDefinovaneGalsanixem();

            // Result code that is stored as StavZpracovani and returned to the caller: 0, 1 or 2,
            // chosen after the loop from the two flags below.
            int intResponseFromIntSpracujZakladniInformace = 0;


            // Set when any handler call writes a record. Together with the failure flag it selects
            // code 1 or 0.
            bool bolZaznamOUdalostiZapsan = false;
            // Set when any handler call fails. A single failure makes the whole mail code 2, even
            // if other lines were written successfully.
            bool bolPritomnostChybyZapisu = false;
            // True for an HTML body. It switches date and time parsing and enables tag stripping,
            // and in this mode the handlers do not parse a time from each line.
            bool bol_nemazat_html_alternativu = false;

            // Day of the mail's events, taken from the first line that contains a date. Until it
            // is set, lines are only searched for a date and never for events.
            DateTime? datChroSenCas = null;
            // Timestamp of the previous event, shared by ref with both handlers. They compare each
            // new event with it to detect a time that goes backwards, and after their update it is
            // the value written as DatumCas.
            DateTime datPosledniDatumCasUdalosti = DateTime.MinValue;
            TimeSpan? ts = null;




            // ziskani tela mailu v textove podobe
            string strMessageBody = myEmail.strMessageBodyAsText;


            // pokud mail neni prazdny, vloz zalomeni radku pred casy udalosti
            if (!string.IsNullOrEmpty(strMessageBody))
            {
                // Splits events that run together on one line, so that the line split below yields
                // one event per line.
                UpravMessageBody_CasyNaNoveradky(ref strMessageBody);
            }



            // Splits on CRLF or LF and drops empty entries, so every element has at least one
            // character. Lines made only of spaces survive here and are skipped later by the Trim
            // test.
            string[] radkyDoMailu = strMessageBody.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);


            // An empty line array makes the index below throw. The catch then leaves the mail in
            // text mode.
            try
            {
                // pokud je mail v HTML
                if (radkyDoMailu[0].ToString().StartsWith("<!DOCTYPE HTML>"))
                {
                    // HTML mode depends only on the first non-empty line starting with this exact,
                    // case-sensitive prefix.
                    bol_nemazat_html_alternativu = true;
                }

            }
            catch
            {

            }




            string strUdalost = string.Empty;
            int intRadekMailuOrd = 0;

            foreach (string strRadek in radkyDoMailu)
            {

                // Copied because tag stripping rewrites the event text through ref, and the loop
                // variable itself cannot be passed by ref.
                strUdalost = strRadek;
                intRadekMailuOrd += 1;


                // pokud dosud nebyl nalezen datum
                if (datChroSenCas == null)
                {

                    // ziskej datum - zpracovani mailu z HTML
                    if (bol_nemazat_html_alternativu)
                    {
                        // Both date parsers use the same pattern; see ParsujDatumMyGalsanix for
                        // the accepted form.
                        datChroSenCas = ParsujDatumMyGalsanixHTML(strUdalost);
                    }
                    // ziskej datum - zpracovani mailu z TEXTu
                    else
                    {
                        datChroSenCas = ParsujDatumMyGalsanix(strUdalost);
                    }


                    // The line where the date is found is used up by this branch and is never
                    // checked for events, because the else branch only runs on later iterations.
                    if (datChroSenCas != null)
                    {
                        // The value holds only a date at this point, so its time part is midnight
                        // until a time is added.
                        datPosledniDatumCasUdalosti = (DateTime)datChroSenCas;

                        // pokud se jedna o E-mail ve formatu HTML, jsou casy v tabulce
                        if (bol_nemazat_html_alternativu)
                        {
                            // In HTML mode the time comes from the whole body, not from this line:
                            // it is the first H:MM anywhere in the mail. The handlers skip
                            // per-line time parsing in HTML mode, so this one timestamp is written
                            // for every event. Example: date 16. 2. 2017 and first body time 12:56
                            // give 2017-02-16 12:56 for all events.
                            ts = ParsujCasMyGalsanixHTML(strMessageBody);

                            if (ts != null)
                            {
                                // When no time is found, the events keep midnight of the date.
                                datPosledniDatumCasUdalosti = datPosledniDatumCasUdalosti.Add((TimeSpan)ts);
                            }
                        }
                    }

                }


                // dalsi radky obsahuji udalosti, ktere jsou zapsany do db
                else
                {
                    // Blank lines are skipped. With no expressions loaded, no event line is
                    // handled at all.
                    if (!string.IsNullOrEmpty(strUdalost.Trim()) && colParsovaneVyrazyDefinovaneGalsanixem.Count > 0)
                    {

                        if (bol_nemazat_html_alternativu)
                        {
                            // odstran html tagy z radku udalosti
                            UpravHTMLRadkuOdstranTagy(ref strUdalost);
                        }



                        // prochazeni parsovanych vyrazu
                        foreach (ParsovanyVyrazGalsanix itemParsovanyVyraz in colParsovaneVyrazyDefinovaneGalsanixem)
                        {

                            // pokud udalost obsahuje konkretni parsovany vyraz
                            if (strUdalost.Contains(itemParsovanyVyraz.strVyraz))
                            {

                                // pokud je udalost prichod / odchod   (GALSANIX)
                                if (itemParsovanyVyraz.enumTypZpracovani == enumTypZpracovaniParsovanehoVyrazu.GalsanixVyraz)
                                {

                                    // uloz prichod/odchod do tblPrichodyOdchody
                                    if (!ZpracujPrichodOdchodGalsanix(myEmail.intEmailID, datChroSenCas.Value, ref datPosledniDatumCasUdalosti, strUdalost, itemParsovanyVyraz.strVyraz, myEmail.strMessageSubject, bol_nemazat_html_alternativu))
                                    {
                                        // Every expression contained in the line is handled, so a
                                        // line that contains two expressions makes two handler
                                        // calls and can write two records. A NULL expression was
                                        // loaded as an empty string, which Contains finds in every
                                        // line. Expressions classified as Fotografie match neither
                                        // branch, so they change neither flag.
                                        bolPritomnostChybyZapisu = true;
                                    }
                                    else
                                    {
                                        // The second if below is checked separately, not as an
                                        // else branch, but one expression has only one processing
                                        // type.
                                        bolZaznamOUdalostiZapsan = true;
                                    }


                                }



                                // nedefinovany typ prichodu/odchodu 
                                if (itemParsovanyVyraz.enumTypZpracovani == enumTypZpracovaniParsovanehoVyrazu.NeurcenyVyraz)
                                {

                                    // uloz prichod/odchod do tblPrichodyOdchody
                                    if (!ZpracujNeurcenyTypPrichoduOdchodu(myEmail.intEmailID, datChroSenCas.Value, ref datPosledniDatumCasUdalosti, strUdalost, itemParsovanyVyraz.strVyraz, myEmail.strMessageSubject, bol_nemazat_html_alternativu))
                                    {
                                        bolPritomnostChybyZapisu = true;
                                    }
                                    else
                                    {
                                        bolZaznamOUdalostiZapsan = true;
                                    }

                                }

                            }

                        }
                    }
                }



            } // foreach radek mailu




            // nastav navratovy kod
            if (bolPritomnostChybyZapisu)
            {
                // A failure outweighs any successes: three records written and one failed still
                // gives 2.
                intResponseFromIntSpracujZakladniInformace = 2; // warning
            }
            else if (!bolPritomnostChybyZapisu && bolZaznamOUdalostiZapsan)
            {
                // Reached only when nothing failed and at least one record was written.
                intResponseFromIntSpracujZakladniInformace = 1; // ok           
            }
            else
            {
                // Nothing was written and nothing failed. This happens when no line matched an
                // expression, or when no date was found so no line was examined.
                intResponseFromIntSpracujZakladniInformace = 0; // ok, ale nezapsan zadny zaznam do tblPrichodyOdchody                          
            }



            // uloz stav zpracovani c01a
            DateTime CasZpracovaniC01a;
            // Local time of processing, stored as CasZpracovani.
            CasZpracovaniC01a = DateTime.Now;

            string strSqlUpdateC01a = "UPDATE tblMailyPrijate SET ";
            string strWhereUpdateC01a = " WHERE (EmailID = @EmailID)";


            strSqlUpdateC01a += "CasZpracovani = @CasZpracovani, ";
            strSqlUpdateC01a += "StavZpracovani = @StavZpracovani, ";

            // odstan " ," nakonci
            strSqlUpdateC01a = strSqlUpdateC01a.Substring(0, strSqlUpdateC01a.Length - 2) + " ";
            // Cutting the last two characters removes the trailing ", " of the assignment list.
            // The statement becomes "UPDATE tblMailyPrijate SET CasZpracovani = @CasZpracovani,
            // StavZpracovani = @StavZpracovani  WHERE (EmailID = @EmailID)".
            strSqlUpdateC01a += strWhereUpdateC01a;



            // Keys must match the placeholders in the statement. The values travel as parameters
            // to ExecuteNonQuery2 and are not concatenated into the SQL.
            Dictionary<string, object> colC01a_params = new Dictionary<string, object> { };
            colC01a_params.Add("@CasZpracovani", CasZpracovaniC01a);
            colC01a_params.Add("@StavZpracovani", intResponseFromIntSpracujZakladniInformace);
            colC01a_params.Add("@EmailID", myEmail.intEmailID);

            // A failed state update is logged and shown to the user, but the computed code is
            // still returned. The caller therefore sees the parsing result even though the row may
            // keep its previous state.
            if (!ClassSpolecneMetody.ExecuteNonQuery2(strSqlUpdateC01a, colC01a_params, false))
            {
                var strChybaZpracovaniMailu = "Nepodařilo se uložit stav zpracování zdrojového e-mailu do databáze.";
                LogChybaZpracovaniMailu(myEmail.intEmailID, strChybaZpracovaniMailu);
                MessageBox.Show("Nepodařilo se uložit stav zpracování zdrojového e-mailu do databáze.",
                    ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }



            // vrati navratovy kod
            return intResponseFromIntSpracujZakladniInformace;

        } // ZpracujEmail







        /// <summary>
        /// Sestav kolekci parsovaných výrazů definovaných Galsanixem. 
        /// Tyto výrazy jsou unikátní identifikátory pro RegEx porovnání.
        /// </summary>
        /// <returns></returns>
        private static List<ParsovanyVyrazGalsanix> ParsovaneVyrazyDefinovaneGalsanixem()
        {

            // Reads every TypID 1 row and classifies it by whether it has an arrival/departure
            // type and a photo flag.
            List<ParsovanyVyrazGalsanix> colParsovaneVyrazy = new List<ParsovanyVyrazGalsanix>();



            string strParsovanyVyraz = string.Empty;
            int? intParsovanyVyrazID = null;
            bool bolFoto = false;
            enumTypZpracovaniParsovanehoVyrazu enumTypZpracovaniPV;



            // Only TypID 1 rows are read here. TypID 2 rows are the user PG patterns read by
            // ParsovaneUzivatelskeVyrazyPG.
            string queryString = @"SELECT TypPrichoduOdchoduID, ParsovanyVyraz, Foto 
                              FROM tblParsovaneVyrazy 
                              WHERE TypID = 1";

            Dictionary<string, object> colParamaters = new Dictionary<string, object> { };

            SqlConnection dbConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            // Opening the connection is left to UnivesalSqlDataReader. This method closes both the
            // reader and the connection after the loop.
            SqlDataReader dbReader = ClassSpolecneMetody.UnivesalSqlDataReader(dbConnection, queryString, colParamaters, false);



            while (dbReader.Read())
            {

                //inicializace
                strParsovanyVyraz = string.Empty;
                // Reset for each row so that values from the previous row never leak into this
                // one.
                intParsovanyVyrazID = null;
                bolFoto = false;


                //parsovany vyraz
                if (dbReader["ParsovanyVyraz"] != System.DBNull.Value)
                {
                    // A NULL expression stays an empty string.
                    strParsovanyVyraz = Convert.ToString(dbReader["ParsovanyVyraz"]);
                }

                //typ prichodu/odchodu
                if (dbReader["TypPrichoduOdchoduID"] != System.DBNull.Value)
                {
                    try
                    {
                        // A value that cannot be converted to int is treated like NULL, so the row
                        // is classified as if it had no type.
                        intParsovanyVyrazID = Convert.ToInt32(dbReader["TypPrichoduOdchoduID"]);
                    }
                    catch
                    {
                        intParsovanyVyrazID = null;
                    }

                }

                //foto
                if (dbReader["Foto"] != System.DBNull.Value)
                {
                    bolFoto = Convert.ToBoolean(dbReader["Foto"]);
                }



                // identifikace
                if ((intParsovanyVyrazID == null) && (bolFoto == false))
                {          
                    // No type and no photo flag gives NeurcenyVyraz, whose type is later found
                    // through the PG patterns. No type with the photo flag gives Fotografie. Any
                    // type ID gives GalsanixVyraz, whatever Foto holds.
                    enumTypZpracovaniPV = enumTypZpracovaniParsovanehoVyrazu.NeurcenyVyraz;
                }
                else if ((intParsovanyVyrazID == null) && (bolFoto != false))
                {
                    enumTypZpracovaniPV = enumTypZpracovaniParsovanehoVyrazu.Fotografie;
                }
                else
                {
                    enumTypZpracovaniPV = enumTypZpracovaniParsovanehoVyrazu.GalsanixVyraz;
                }


                //zaplnit kolekci
                colParsovaneVyrazy.Add(new ParsovanyVyrazGalsanix { strVyraz = strParsovanyVyraz, enumTypZpracovani = enumTypZpracovaniPV  });

            }



            dbReader.Close();
            dbConnection.Close();


            return colParsovaneVyrazy;

        }




        /// <summary>
        /// Sestav kolekci parsovaných výrazů definovaných uživatelem v nastavení programu.
        /// Mohou jimi být aktivita PG apod.
        /// </summary>
        /// <returns></returns>
        private static List<ParsovanyUzivatelskyVyrazPG> ParsovaneUzivatelskeVyrazyPG()
        {

            // Returns the TypID 2 patterns.
            // ParsovanyVyrazIDzParsovanehoUzivatelskehoVyrazuPGaPoradi matches them as regular
            // expressions against part of an event line.
            List<ParsovanyUzivatelskyVyrazPG> colParsovaneUzivatelskeVyrazy = new List<ParsovanyUzivatelskyVyrazPG>();

            // inicializace prvku jedné kolekce
            int? intParsovanyVyrazID = null;
            string strParsovanyVyraz = string.Empty;
            // Read from the global settings as an int. A value of 0 falls back to 24 below.
            int intMaxDelkaPG = Convert.ToInt32(ClassSpolecneMetody.CtiGlobalniNastaveni("MaxDelkaPGMyGALSANIX","int"));

            if (intMaxDelkaPG == 0)
            {
                intMaxDelkaPG = 24;     // pokud je z jakehokoli duvodu 0, nastav delku 24
            }



            // LEFT cuts each pattern to the configured length inside SQL. With the default of 24,
            // a stored pattern of 30 characters is used as its first 24 characters only.
            string queryString = @"SELECT ParsovanyVyrazID, LEFT(ParsovanyVyraz, @MaxDelkaPGMyGALSANIX) AS ParsovanyVyraz  
                              FROM tblParsovaneVyrazy 
                              WHERE TypID = 2";


            // pripraveni parametru
            Dictionary<string, object> colParamaters = new Dictionary<string, object> { };
            // Passed as a parameter because LEFT needs the length when the query runs.
            colParamaters.Add("@MaxDelkaPGMyGALSANIX", intMaxDelkaPG);



            SqlConnection dbConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            SqlDataReader dbReader = ClassSpolecneMetody.UnivesalSqlDataReader(dbConnection, queryString, colParamaters, false);

            while (dbReader.Read())
            {

                // inicializace
                intParsovanyVyrazID = null;
                strParsovanyVyraz = string.Empty;


                if (dbReader["ParsovanyVyrazID"] != System.DBNull.Value)
                {
                    // A NULL ID stays null in the item, and a match on that item returns null to
                    // the caller, which logs an unknown PG expression.
                    intParsovanyVyrazID = Convert.ToInt32(dbReader["ParsovanyVyrazID"]);
                }


                if (dbReader["ParsovanyVyraz"] != System.DBNull.Value)
                {
                    strParsovanyVyraz = Convert.ToString(dbReader["ParsovanyVyraz"]);
                }


                //zaplnit kolekci
                colParsovaneUzivatelskeVyrazy.Add(new ParsovanyUzivatelskyVyrazPG { intParsovanyVyrazID = intParsovanyVyrazID, strVyraz = strParsovanyVyraz });


            }



            dbReader.Close();
            dbConnection.Close();


            return colParsovaneUzivatelskeVyrazy;            



        }






        /// <summary>
        /// Zpracuj udalost Prichod/Odchod konkretniho uzivatele Galsanix
        /// </summary>
        /// <param name="intEmailID"></param>
        /// <param name="datDatumUdalosti"></param>
        /// <param name="datPosledniDatumCasUdalosti"></param>
        /// <param name="strUdalost"></param>
        /// <param name="strVyraz"></param>
        /// <param name="strMessageSubject"></param>
        /// <param name="bolZpracovaniHTML"></param>
        /// <returns></returns>
        private static bool ZpracujPrichodOdchodGalsanix(int intEmailID, DateTime datDatumUdalosti, ref DateTime datPosledniDatumCasUdalosti, string strUdalost, string strVyraz, string strMessageSubject, bool bolZpracovaniHTML)
        {

            // Returns true only when every step succeeded and the insert was written. Each failure
            // is logged before the method returns false.
            bool bolResult = false;
            bool bolChyba = false;
            bool bolRetZapsano = false;

            string strUzivatelGalsanix = null;
            int? intZamestnanecID = null;
            int? intParsovanyVyrazID = null;
            int? intTypPrichoduOdchoduID = null;

            DateTime? datChroSenCas = datDatumUdalosti;
            TimeSpan? ts = null;


            ParsovanyVyraz objParsovanyVyraz;


            // Ordinary notification mails use source ID 1. The exact, case-sensitive subjects
            // below switch it to 4.
            int intZdrojID = 1;

            // pokud se jedna o hromadne zpracovani stazenych udalosti
            if (strMessageSubject == "Import z MyGALSANIX" || strMessageSubject == "Import z JA-100-Linku" || strMessageSubject == "Import z J-Linku")
            {
                // Source 4 marks the bulk imports named in the three subjects.
                intZdrojID = 4;

            }






            // nacti jmeno galsanix uzivatele
            strUzivatelGalsanix = ParsujUzivateleZajisteniOdjisteniSekce(strUdalost, strVyraz);

            // najdi id zamestnance na zaklade strUzivatelGalsanix
            intZamestnanecID = ZamestnanecIDFromUzivatelGalsanix(strUzivatelGalsanix);

            // An unknown name is logged with the name in the message. Processing still continues,
            // so the time is parsed and the shared previous timestamp still moves forward.
            if (intZamestnanecID == null)
            {
                string strChybaZpracovaniMailu = "Neznámý uživatel '" + strUzivatelGalsanix + "'";
                LogChybaZpracovaniMailu(intEmailID, strChybaZpracovaniMailu);
                bolChyba = true;
            }




 
            // pokud se nejedna o zpracovani lokalniho emailu - html.
            // radek emailu obsahuje cas a datum v TXT
            if (bolZpracovaniHTML == false)
            {

                // Text mode only: the first H:MM anywhere in the event line. The caller has
                // checked that the line contains the expression, but the time can sit before or
                // after it.
                ts = ParsujCasMyGalsanix(strUdalost);

                if (ts == null)
                {
                    // pokud se nepodarilo vyparsovat cas -> chyba
                    string strChybaZpracovaniMailu = "Nepodařilo se určit čas události ";
                    LogChybaZpracovaniMailu(intEmailID, strChybaZpracovaniMailu);
                    bolChyba = true;

                }
                else
                {

                    // The time is always added to the mail date passed in, not to the previous
                    // event, so the result is that day plus the time of day.
                    datChroSenCas = datChroSenCas.Value.Add((TimeSpan)ts);

                    //pokud je cas udalosti mensi nez cas predchazejici udalosti
                    if (datChroSenCas < datPosledniDatumCasUdalosti)
                    {

                        var strChybaZpracovaniMailu = "Ve zdrojovém mailu nejsou časy uspořádány chronologicky. " +
                            "Pravděpodobně je toto způsobeno dočasným výpadkem notifikací služby MyGALSANIX ";
                        LogChybaZpracovaniMailu(intEmailID, strChybaZpracovaniMailu);




                        // Provede se korekce data

                        datChroSenCas = datChroSenCas.Value.AddDays(1);

                        // A modal box appears for every corrected line and stops processing until
                        // the user confirms it.
                        MessageBox.Show("Při načítání docházky došlo ke korekci data, která byla způsobena dočasným výpadkem notifikací služby MyGALSANIX. " +
                            "Zkontrolujte jestli byla data docházky správně načtena. " +
                            "Více informací o zdrojových datech získate v logu 'Chyby zpracování dat'.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                    // Updated even when the employee lookup failed, so later lines compare against
                    // this event. In HTML mode this whole block is skipped and the value set by
                    // ZpracujEmail is written unchanged.
                    datPosledniDatumCasUdalosti = (DateTime)datChroSenCas;



                }

            }



            // najdi ID parsovaneho vyrazu a typ prichodu/odchodu
            objParsovanyVyraz = ParsovanyVyrazIDaTypPrichoduOdchoduIDZParsovanehoVyrazu(strVyraz);

            // Exact text lookup of the matched expression in tblParsovaneVyrazy. The type is read
            // from the same row.
            intParsovanyVyrazID = objParsovanyVyraz.intParsovanyVyrazID;
            if (intParsovanyVyrazID == null)
            {
                string strChybaZpracovaniMailu = "Neznámý výraz PG";
                LogChybaZpracovaniMailu(intEmailID, strChybaZpracovaniMailu);
                bolChyba = true;
            }


            intTypPrichoduOdchoduID = objParsovanyVyraz.intTypPrichoduOdchoduID;



            // pokud nenastala chyba
            if (!bolChyba)
            {
                // The casts are reached only when no error flag is set, so the employee and
                // expression IDs are known here. The timestamp written is the shared ref value,
                // not the local datChroSenCas.
                bolRetZapsano = ZapisUdalostiDoDB((int)intZamestnanecID, (int)intParsovanyVyrazID, (int)intTypPrichoduOdchoduID, datPosledniDatumCasUdalosti, intZdrojID, intEmailID);
            }


            // pokud se nepodarilo zapsat data do DB
            if (bolRetZapsano == false)
            {
                // When no insert was attempted, bolRetZapsano is still false, so this branch also
                // covers every earlier error.
                bolChyba = true;
            }

            // pokud nebyla nalezena chyba, vrat pozitivni odpoved - zaznam zapsan
            if (bolChyba == false)
            {
                bolResult = true;
            }


            return bolResult;

        }



        /// <summary>
        /// Zpracuj udalost Prichod/Odchod konkretniho uzivatele externiho PG
        /// </summary>
        /// <param name="intEmailID"></param>
        /// <param name="datDatumUdalosti"></param>
        /// <param name="datPosledniDatumCasUdalosti"></param>
        /// <param name="strUdalost"></param>
        /// <param name="strVyraz"></param>
        /// <param name="strMessageSubject"></param>
        /// <param name="bolZpracovaniHTML"></param>
        /// <returns></returns>
        private static bool ZpracujNeurcenyTypPrichoduOdchodu(int intEmailID, DateTime datDatumUdalosti, ref DateTime datPosledniDatumCasUdalosti, string strUdalost, string strVyraz, string strMessageSubject, bool bolZpracovaniHTML)
        {


            // Same flow and result rule as ZpracujPrichodOdchodGalsanix except in two steps. The
            // name is everything after the expression, without a PG suffix. The expression ID
            // comes from matching the user PG patterns, not from the matched text itself.
            bool bolResult = false;
            bool bolChyba = false;
            bool bolRetZapsano = false;

            string strUzivatelGalsanix = null;
            int? intZamestnanecID = null;
            int? intParsovanyVyrazID = null;
            int? intTypPrichoduOdchoduID = null;

            DateTime? datChroSenCas = datDatumUdalosti;
            TimeSpan? ts = null;

            int intZdrojID = 1;

            // pokud se jedna o hromadne zpracovani stazenych udalosti
            if (strMessageSubject == "Import z MyGALSANIX" || strMessageSubject == "Import z JA-100-Linku" || strMessageSubject == "Import z J-Linku")
            {
                // Source 4 marks the same three bulk-import subjects as in the Galsanix handler.
                intZdrojID = 4;

            }





            // nacti jmeno galsanix uzivatele
            strUzivatelGalsanix = ParsujUzivatelePG(strUdalost, strVyraz);

            // najdi id zamestnance na zaklade strUzivatelGalsanix
            intZamestnanecID = ZamestnanecIDFromUzivatelGalsanix(strUzivatelGalsanix);

            // An unknown name is logged, but the time below is still parsed so that the shared
            // timestamp stays in step with the mail.
            if (intZamestnanecID == null)
            {
                string strChybaZpracovaniMailu = "Neznámý uživatel '" + strUzivatelGalsanix + "'";
                LogChybaZpracovaniMailu(intEmailID, strChybaZpracovaniMailu);
                bolChyba = true;
            }




            // pokud se nejedna  o zpracovani lokalniho emailu - html.
            // radek emailu obsahuje cas a datum v TXT
            if (bolZpracovaniHTML == false)
            {

                // Same time parsing and backward-time rule as in the Galsanix handler; in HTML
                // mode the timestamp set by ZpracujEmail is used.
                ts = ParsujCasMyGalsanix(strUdalost);

                if (ts == null)
                {
                    // pokud se nepodarilo vyparsovat cas -> chyba
                    string strChybaZpracovaniMailu = "Nepodařilo se určit čas události ";
                    LogChybaZpracovaniMailu(intEmailID, strChybaZpracovaniMailu);
                    bolChyba = true;

                }
                else
                {

                    datChroSenCas = datChroSenCas.Value.Add((TimeSpan)ts);

                    //pokud je cas udalosti mensi nez cas predchazejici udalosti
                    if (datChroSenCas < datPosledniDatumCasUdalosti)
                    {

                        var strChybaZpracovaniMailu = "Ve zdrojovém mailu nejsou časy uspořádány chronologicky. " +
                            "Pravděpodobně je toto způsobeno dočasným výpadkem notifikací služby MyGALSANIX ";
                        LogChybaZpracovaniMailu(intEmailID, strChybaZpracovaniMailu);




                        // Provede se korekce data

                        datChroSenCas = datChroSenCas.Value.AddDays(1);

                        MessageBox.Show("Při načítání docházky došlo ke korekci data, která byla způsobena dočasným výpadkem notifikací služby MyGALSANIX. " +
                            "Zkontrolujte jestli byla data docházky správně načtena. " +
                            "Více informací o zdrojových datech získate v logu 'Chyby zpracování dat'.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                    // Shared with the caller and with the next handler call, whichever handler
                    // that is.
                    datPosledniDatumCasUdalosti = (DateTime)datChroSenCas;



                }

            }




            // Najdi ParsovanyVyrazID dle RegEx a dle poradi vyskytu RegEx retezce
            intParsovanyVyrazID = ParsovanyVyrazIDzParsovanehoUzivatelskehoVyrazuPGaPoradi(strUdalost,strVyraz);
            // The ID comes from the user patterns tested on the part of the line that ends with
            // the expression; see ParsovanyVyrazIDzParsovanehoUzivatelskehoVyrazuPGaPoradi.
            if (intParsovanyVyrazID == null)
            {
                string strChybaZpracovaniMailu = "Neznámý výraz PG";
                LogChybaZpracovaniMailu(intEmailID, strChybaZpracovaniMailu);
                bolChyba = true;
            }
            else
            {
                // vyhledej Typ prichodu/odchodu dle ParsovanyVyrazID
                intTypPrichoduOdchoduID = TypPrichoduOdchoduIDzParsovanyVyrazID((int)intParsovanyVyrazID);
                // The type lookup runs only when an ID exists. A pattern row whose type is NULL is
                // logged as its own error.
                if (intTypPrichoduOdchoduID == null)
                {
                    string strChybaZpracovaniMailu = "S PG výrazem není spojen typ příchodu/odchodu";
                    LogChybaZpracovaniMailu(intEmailID, strChybaZpracovaniMailu);
                    bolChyba = true;
                }

            }



            // pokud nenastala chyba
            if (!bolChyba)
            {
                // Reached only when the employee, expression ID and type are all known.
                bolRetZapsano = ZapisUdalostiDoDB((int)intZamestnanecID, (int)intParsovanyVyrazID, (int)intTypPrichoduOdchoduID, datPosledniDatumCasUdalosti, intZdrojID, intEmailID);
            }


            // pokud se nepodarilo zapsat data do DB
            if (bolRetZapsano == false)
            {
                bolChyba = true;
            }

            // pokud nebyla nalezena chyba, vrat pozitivni odpoved - zaznam zapsan
            if (bolChyba == false)
            {
                bolResult = true;
            }


            return bolResult;


        }






        /// <summary>
        /// Zapiš přijatou událost do tblPrichodyOdchody
        /// </summary>
        /// <param name="intZamestnanecID"></param>
        /// <param name="intParsovanyVyrazID"></param>
        /// <param name="intTypPrichoduOdchoduID"></param>
        /// <param name="datDatumCas"></param>
        /// <param name="intZdrojID"></param>
        /// <param name="intEmailID"></param>
        /// <returns></returns>
        private static bool ZapisUdalostiDoDB(int intZamestnanecID, int intParsovanyVyrazID, int intTypPrichoduOdchoduID, DateTime datDatumCas, int intZdrojID, int intEmailID)
        {

            // Writes one row per event and returns the result of ExecuteNonQuery2 unchanged.
            bool bolRetResult = false;



            // pridej zaznam do tblPrichodyOdchody
            string strInsert = "INSERT INTO tblPrichodyOdchody (ZamestnanecID, ParsovanyVyrazID, TypPrichoduOdchoduID, DatumCas, ZdrojID, EmailID) ";
            string strInsertValues = string.Empty;

            strInsertValues += "@ZamestnanecID, ";
            strInsertValues += "@ParsovanyVyrazID, ";
            strInsertValues += "@TypPrichoduOdchoduID, ";
            strInsertValues += "@DatumCas, ";
            strInsertValues += "@ZdrojID, ";
            strInsertValues += "@EmailID, ";

            // odstan " ," nakonci
            strInsertValues = strInsertValues.Substring(0, strInsertValues.Length - 2) + " ";
            // After the trailing ", " is cut, the clause reads "VALUES (@ZamestnanecID,
            // @ParsovanyVyrazID, @TypPrichoduOdchoduID, @DatumCas, @ZdrojID, @EmailID )". The
            // order matches the six columns of the INSERT.
            strInsertValues = "VALUES (" + strInsertValues + ")";

            string strSqlInsert = strInsert + strInsertValues;



            Dictionary<string, object> colParamaters = new Dictionary<string, object> { };
            colParamaters.Add("@ZamestnanecID", intZamestnanecID);
            colParamaters.Add("@ParsovanyVyrazID", intParsovanyVyrazID);
            colParamaters.Add("@TypPrichoduOdchoduID", intTypPrichoduOdchoduID);
            // The combined date and time computed by the handler, including any one-day
            // correction.
            colParamaters.Add("@DatumCas", datDatumCas);
            colParamaters.Add("@ZdrojID", intZdrojID);
            colParamaters.Add("@EmailID", intEmailID);

            if (ClassSpolecneMetody.ExecuteNonQuery2(strSqlInsert, colParamaters, false))
            {
                bolRetResult = true;
            }
            else

            {
                bolRetResult = false;
            }



            return bolRetResult;

        }










        /// <summary>
        /// Uprav strMessageBody vlozením CRLF před '- hh:mm'
        /// </summary>
        private static void UpravMessageBody_CasyNaNoveradky(ref string strMessageBody)
        {


            // *** vloz CRLF mezi - Hh:MM



            string strLookFor = @"(?<!\n)(\s{1}[-]{1}\s{1,2}(\b(([0-9]|0[0-9]|1[0-9]|2[0-3]):[0-5][0-9])))"; // regex  Hodina:Minuta



            // The pattern matches one whitespace, a '-', one or two whitespace and a time from
            // 0:00 to 23:59 starting at a word boundary, but only where that first whitespace is
            // not preceded by a line feed. Example: "A - 08:15 B - 16:30" becomes "A", newline, "
            // - 08:15 B", newline, " - 16:30".
            string strLineUP = string.Empty; 
            string strLineDOWN = string.Empty;
            int intPosition  = 0;
            int intNeco = 0;



            var regEx = new Regex(strLookFor);
            if (regEx.Matches(strMessageBody).Count > 0)
            {
                // vypadne true / false
                Match match_pom = regEx.Match(strMessageBody);
                // Each call handles only the first remaining match. The break goes in front of the
                // leading whitespace, so the dash and time start the new line.
                if (match_pom.Success)
                {
                    intPosition = match_pom.Index;
                    // Length of the text from the match to the end, so that both halves together
                    // cover the whole body.
                    intNeco = strMessageBody.Length - intPosition;

                    strLineUP = strMessageBody.Substring(0, intPosition);
                    strLineDOWN = strMessageBody.Substring(intPosition, intNeco);

                    // Environment.NewLine ends with a line feed, so the lookbehind now rejects
                    // this spot and the next call finds the following occurrence. Recursion ends
                    // when no occurrence without a preceding line feed remains, with one call
                    // level per inserted break.
                    strMessageBody = strLineUP + Environment.NewLine + strLineDOWN;


                    //rekurze - volani sam sebe
                    UpravMessageBody_CasyNaNoveradky(ref strMessageBody);



                }

            }


        }







        /// <summary>
        /// Odstran HTML tagy, ktere jsou slouceny s nazvem sekce
        /// </summary>
        /// <param name="strHTMLLine"></param>



        private static void UpravHTMLRadkuOdstranTagy(ref string strHTMLLine)
        {

            // Only <b> and the listed closing tags are removed, plus every double quote. Opening
            // tags with attributes such as <font ...> or <td ...> stay in the line that the
            // expressions are searched in.
            strHTMLLine = strHTMLLine.Replace("<b>", string.Empty);
            strHTMLLine = strHTMLLine.Replace("</b>", string.Empty);
            strHTMLLine = strHTMLLine.Replace("</font>", string.Empty);
            strHTMLLine = strHTMLLine.Replace("</td>", string.Empty);
            strHTMLLine = strHTMLLine.Replace("\"", string.Empty);

        }







        /// <summary>
        /// Najdi v řetězci datum ve formátu d.mm.yyyy
        /// </summary>
        /// <param name="strLine"></param>
        /// <returns></returns>
        private static DateTime? ParsujDatumMyGalsanix(string strLine)
        {

            DateTime? datReturnResult = null;

            // The cs-CZ culture reads the date as day, then month, then year.
            CultureInfo ci = new CultureInfo("cs-CZ");

            string strDatum = null;
            // After each separator the pattern needs one more character that is '?' or whitespace.
            // So "16. 2. 2017" matches while "16.2.2017" does not. The year may have two or four
            // digits.
            string strPATTERN = @"\b(0?[1-9]|[12][0-9]|3[01])[- /.][?\s](0?[1-9]|1[012])[- /.][?\s](19|20)?[0-9]{2}\b";






            // Only the first match is used; later dates in the same line are ignored.
            strDatum = NajdiPodretezecDleRegEx(strLine, strPATTERN);




            if (!string.IsNullOrEmpty(strDatum))
            {
                try
                {
                    // A date without a time gives midnight. An impossible date such as 31. 2. 2017
                    // passes the pattern but throws here, and the result is null.
                    datReturnResult = Convert.ToDateTime(strDatum, ci);
                }
                catch
                {
                    datReturnResult = null;
                }

            }


            return datReturnResult;

        }



        /// <summary>
        /// Metoda nalezne v HTML dokumentu datum
        /// Pokud mail obsahuje tabulu s casem je nutno cas vyparsovat zvlast a pricist
        /// 16&nbsp;.&nbsp;02&nbsp;.&nbsp;2017&nbsp;-&nbsp;12&nbsp;:&nbsp;56
        /// </summary>
        /// <param name="strLine"></param>
        /// <returns></returns>

        private static DateTime? ParsujDatumMyGalsanixHTML(string strLine)
        {

            // zparsuj datum stejnym zpusobem jako pri norm. textu

            return ParsujDatumMyGalsanix(strLine);

        }







        /// <summary>
        /// Najdi v řetězci čas ve formátu H:mm
        /// </summary>
        /// <param name="strLine"></param>
        private static TimeSpan? ParsujCasMyGalsanix(string strLine)
        {

            TimeSpan? tsReturnResult = null;

            string strCas = null;

            // The word boundary applies only before the hour. So "12:345" yields "12:34",
            // "23:59:10" yields "23:59", and "24:00" does not match at all.
            string strPATTERN = @"\b(([0-9]|0[0-9]|1[0-9]|2[0-3]):[0-5][0-9])";

            strCas = NajdiPodretezecDleRegEx(strLine, strPATTERN);


            if (!string.IsNullOrEmpty(strCas))
            {
                try
                {
                    // Converted by mirator.DateTimeTools.StringToTimeSpan. Any exception gives
                    // null, which the handlers log as an unknown event time.
                    tsReturnResult = mirator.DateTimeTools.StringToTimeSpan(strCas);
                }
                catch
                {
                    tsReturnResult = null;
                }

            } // if not empty


            return tsReturnResult;

        }







        /// <summary>
        /// Metoda nalezne v HTML dokumentu cas
        /// Pokud mail obsahuje tabulu s casem je nutno cas vyparsovat zvlast a pricist
        /// 16&nbsp;.&nbsp;02&nbsp;.&nbsp;2017&nbsp;-&nbsp;12&nbsp;:&nbsp;56
        /// </summary>
        /// <param name="strLine"></param>
        private static TimeSpan? ParsujCasMyGalsanixHTML(string strLine)
        {

            // Same pattern and conversion as ParsujCasMyGalsanix. ZpracujEmail passes the whole
            // body, so the result is the first time anywhere in the mail.
            TimeSpan? tsReturnResult = null;
            string strCas = null;
            string strPATTERN = @"\b(([0-9]|0[0-9]|1[0-9]|2[0-3]):[0-5][0-9])";


            strCas = NajdiPodretezecDleRegEx(strLine, strPATTERN);


            if (!string.IsNullOrEmpty(strCas))
            {
                try
                {
                    tsReturnResult = mirator.DateTimeTools.StringToTimeSpan(strCas);
                }
                catch
                {
                    tsReturnResult = null;
                }
            }


            return tsReturnResult;

        }

        /// <summary>
        /// Returns the start index of the last "- H:MM" in the text, or 0 when there is none, so
        /// callers can always take a Substring from the result.
        /// </summary>
        private static int ParsujIndexZacatkuPgDlecasu(string strMessageBody)
        {
            int intRetResult = -1;
            int intPosition = 0;

            // Needs one or two spaces after the '-' and one or two digits on each side of ':',
            // with no range check. The negative lookahead rejects any candidate that is followed
            // later on the same line by another such time, because '.' does not cross line feeds.
            // Example: "X - 08:15 Y - 16:30 Z" gives the index of "- 16:30".
            string strPATTERN = @"((- {1,2}(\d{1,2}[:]\d{1,2})(?!.*- {1,2}\d{1,2}[:]\d{1,2})))";


            // v mailu muze byt vice pomlcek se serepenym casem ...atp. proto posledni nalezeny index
            intPosition = NajdiIndexPodretezceDleRegEx(strMessageBody, strPATTERN);

            // The fallback of 0 makes the caller keep the whole truncated line.
            if (intPosition == -1)
            {
                intRetResult = 0;
            }
            else
            {
                intRetResult = intPosition;
            }





            return intRetResult;


        }





        /// <summary>
        /// Vrati jmeno galsanix uzivatele
        /// </summary>
        /// <param name="strUdalost"></param>
        /// <param name="strVyraz"></param>
        /// <returns></returns>
        private static string ParsujUzivateleZajisteniOdjisteniSekce(string strUdalost, string strVyraz)
        {
            // Precondition: strVyraz occurs in strUdalost, which the caller tests with Contains.
            // Otherwise IndexOf returns -1 and the Substring below throws.
            string strUzivatelGalsanix = null;

            int intPosition = 0;
            // vyhledej vyraz od intPosition
            intPosition = strUdalost.IndexOf(strVyraz, intPosition);



            // zkrat udalost tak, aby zacinala vyrazem
            strUdalost = strUdalost.Substring(intPosition, strUdalost.Length - intPosition);



            // jmeno uzivatele zacina za vyrazem
            int intIndexZacatku = strUdalost.IndexOf(strVyraz) + strVyraz.Length;




            // v Notifikaci nasleduje v retezci '- Sekce' úplně na konci
            string strIndex;
            int intIndex, intIndexZacatkuSekce = 0;

            // The name ends at the section marker: "- Sekce", or "- Sekcia" when the application
            // language is "SK".
            strIndex = "- Sekce";

            if (ClassGlobalniPromenne.strJazykAplikace == "SK")
            {
                strIndex = "- Sekcia";
            }

            intIndexZacatkuSekce = strUdalost.IndexOf(strIndex);


            // pokud je vystup  -1, retezec nenalezen 
            if (intIndexZacatkuSekce < 0)
            {
                // Without the marker the name length becomes 0 and the method returns an empty
                // string, which then fails the employee lookup.
                intIndexZacatkuSekce = intIndexZacatku;
            }


            intIndex = intIndexZacatkuSekce - intIndexZacatku;

            // Example: expression "ABC" and line "12:00 ABC Alpha Beta - Sekce 2". The line is cut
            // to start at "ABC", the name runs from index 3 up to the marker at 15, and trimming
            // gives "Alpha Beta".
            strUzivatelGalsanix = strUdalost.Substring(intIndexZacatku, intIndex).Trim();


            return strUzivatelGalsanix;





        }






        /// <summary>
        /// Vrati jmeno galsanix uzivatele externiho PG
        /// </summary>
        /// <param name="strUdalost"></param>
        /// <param name="strVyraz"></param>
        /// <returns></returns>
        private static string ParsujUzivatelePG(string strUdalost, string strVyraz)
        {
            string strUzivatelGalsanix = null;

            // Same precondition as ParsujUzivateleZajisteniOdjisteniSekce. The name is everything
            // after the first occurrence of the expression, trimmed.
            int intPosition = 0;
            // vyhledej regex od intPosition
            intPosition = strUdalost.IndexOf(strVyraz, intPosition);
            //odecti od regex vyrazu 
            intPosition = intPosition + strVyraz.Length;



            // vrati jmeno, ktere je v retezci strUdalost nasledujic za strVyraz
            strUzivatelGalsanix = strUdalost.Substring(intPosition, strUdalost.Length - intPosition).Trim();


            // Example: expression "ABC" and line "ABC Alpha Beta - PG 3" give "Alpha Beta - PG 3"
            // after trimming, and the suffix removal then gives "Alpha Beta".
            if (strUzivatelGalsanix.Contains(" - Pg"))
            {
                strUzivatelGalsanix = OdstranPGZeJmena20240429(strUzivatelGalsanix);
            } else if(strUzivatelGalsanix.Contains(" - PG"))
            {
                strUzivatelGalsanix = OdstranPGZeJmena20240429(strUzivatelGalsanix);
            }




            return strUzivatelGalsanix;





        }


        // odstrani ze jmena uzivatele priponu " - Pg..." / " - PG..."
        private static string OdstranPGZeJmena20240429(string _strUzivatelGalsanix)
        {
            // Tries " - Pg" first and " - PG" only when the first is absent; both searches are
            // case-sensitive. The caller guarantees that one of them is present, and everything
            // from the found position on is dropped.
            int intIndexZacatku = _strUzivatelGalsanix.IndexOf(" - Pg");

            if (intIndexZacatku == -1)
            {
                intIndexZacatku = _strUzivatelGalsanix.IndexOf(" - PG");
            }

            _strUzivatelGalsanix = _strUzivatelGalsanix.Substring(0, intIndexZacatku).Trim();

            return  _strUzivatelGalsanix;
        }






        /// <summary>
        /// Najdi v retezci jiny retezec s RegEx
        /// </summary>
        /// <param name="strRetezec"></param>
        /// <param name="strRegEx"></param>
        /// <returns></returns>
        private static string NajdiPodretezecDleRegEx(string strRetezec, string strRegEx)
        {

            string strNalezenyPodretezec = null;


            // A new Regex is built on every call. The result is the text of the first match, or
            // null when there is none.
            var regEx = new Regex(strRegEx);
            Match match_pom = regEx.Match(strRetezec);
            if (match_pom.Success)
            {
                strNalezenyPodretezec = match_pom.Value;
            }


            return strNalezenyPodretezec;

        }




        /// <summary>
        /// Najdi v retezci index retezece s RegEx
        /// </summary>
        /// <param name="strRetezec"></param>
        /// <param name="strRegEx"></param>
        /// <returns></returns>
        private static int NajdiIndexPodretezceDleRegEx(string strRetezec, string strRegEx)
        {

            int intIndexPodretezce = -1;


            // Index of the first match, or -1 when there is none.
            var regEx = new Regex(strRegEx);
            Match match_pom = regEx.Match(strRetezec);
            if (match_pom.Success)
            {
                intIndexPodretezce = match_pom.Index;
            }


            return intIndexPodretezce;

        }







        /// <summary>
        /// Find ID zamestnance podle PG udaje v notifikaci Galsanixu
        /// </summary>
        /// <param name="strUzivatelGalsanix"></param>
        /// <returns></returns>
        private static int? ZamestnanecIDFromUzivatelGalsanix(string strUzivatelGalsanix)
        {
            int? intZamestnanecID = null;

            string strQueryString = null;


            // Same fallback as for the PG patterns: a stored 0 becomes 24.
            int intMaxDelkaJmenaMyGALSANIX = Convert.ToInt32(ClassSpolecneMetody.CtiGlobalniNastaveni("MaxDelkaJmenaMyGALSANIX", "int"));

            if(intMaxDelkaJmenaMyGALSANIX == 0)
            {
                intMaxDelkaJmenaMyGALSANIX = 24;     // pokud je z jakehokoli duvodu 0, nastav delku 24
            }



            // The stored JmenoGalsanix is cut to the configured length before comparing, so the
            // parsed name must equal its first n characters. With 24, a stored name of 30
            // characters is found by its first 24, and a parsed name longer than 24 never matches.
            strQueryString = @"SELECT ZamestnanecID, SkrytDochazku FROM tblZamestnanci WHERE (LEFT(JmenoGalsanix,@MaxDelkaJmenaMyGALSANIX) = @JmenoGalsanix )";

            using (SqlConnection dbConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString))
            {
            dbConnection.Open();

            using (SqlCommand cmd = new SqlCommand(strQueryString, dbConnection))
            {

                // pripraveni parametru

                cmd.Parameters.Add(new SqlParameter("@JmenoGalsanix", strUzivatelGalsanix));
                // Null parameter values are replaced with DBNull.Value by the loop below before
                // the query runs.
                cmd.Parameters.Add(new SqlParameter("@MaxDelkaJmenaMyGALSANIX", intMaxDelkaJmenaMyGALSANIX));



                // nastaveni parametru (Prevedeni null na DBNull.Value)               
                foreach (IDataParameter parameter in cmd.Parameters)
                    if (parameter.Value == null)
                        parameter.Value = DBNull.Value;



                // spusteni uloziste
                SqlDataReader dbReader = cmd.ExecuteReader();

                // cteni dat
                while (dbReader.Read())
                {

                    // When several employees match, the last row read wins, in whatever order the
                    // server returns them.
                    intZamestnanecID = Convert.ToInt32(dbReader["ZamestnanecID"]);

                }

                dbReader.Close();

            }


            dbConnection.Close();
            }


            // Null when no row matched, which both handlers log as an unknown user.
            return intZamestnanecID;

        }


        /// <summary>
        /// Vyhledej ID parsovaneho vyrazu i typ dochazkove udalosti
        /// </summary>
        /// <param name="strParsovanyVyraz"></param>
        /// <returns></returns>
        private static ParsovanyVyraz ParsovanyVyrazIDaTypPrichoduOdchoduIDZParsovanehoVyrazu(string strParsovanyVyraz)
        {



            // Both IDs stay null when no row matches the text.
            ParsovanyVyraz objParsovanyVyraz = new ParsovanyVyraz();



            // Exact equality across all TypID values, not only the Galsanix ones.
            string queryString = @"SELECT ParsovanyVyrazID, TypPrichoduOdchoduID FROM tblParsovaneVyrazy WHERE ParsovanyVyraz= @ParsovanyVyraz";





            SqlConnection dbConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            dbConnection.Open();

            using (SqlCommand cmd = new SqlCommand(queryString, dbConnection))
            {

                // pripraveni parametru

                cmd.Parameters.Add(new SqlParameter("@ParsovanyVyraz", strParsovanyVyraz));



                // nastaveni parametru (Prevedeni null na DBNull.Value)               
                foreach (IDataParameter parameter in cmd.Parameters)
                    if (parameter.Value == null)
                        parameter.Value = DBNull.Value;



                // spusteni uloziste
                SqlDataReader dbReader = cmd.ExecuteReader();

                // cteni dat
                while (dbReader.Read())
                {


                    //vyhledej id parsovaneho vyrazu
                    if (dbReader["ParsovanyVyrazID"] != System.DBNull.Value)
                    {
                        // With duplicate texts, each row overwrites the previous one, so the last
                        // row read wins.
                        objParsovanyVyraz.intParsovanyVyrazID = Convert.ToInt32(dbReader["ParsovanyVyrazID"]);
                    }



                    //vyhledej typ prichoduOdchodu
                    if (dbReader["TypPrichoduOdchoduID"] != System.DBNull.Value)
                    {
                        objParsovanyVyraz.intTypPrichoduOdchoduID = Convert.ToInt32(dbReader["TypPrichoduOdchoduID"]);
                    }




                }   //while

                dbReader.Close();

            }


            dbConnection.Close();


            return objParsovanyVyraz;

        }















        /// <summary>
        /// Vyhledej typ dochazkove udalosti podle ParsovanyVyrazID
        /// </summary>
        /// <param name="intParsovanyVyrazID"></param>
        /// <returns></returns>
        private static int? TypPrichoduOdchoduIDzParsovanyVyrazID(int intParsovanyVyrazID)
        {

            // Null when the ID does not exist or its type column is NULL.
            int? intTypPrichoduOdchoduID = null;


            string queryString = @"SELECT TypPrichoduOdchoduID FROM tblParsovaneVyrazy WHERE ParsovanyVyrazID = @ParsovanyVyrazID";





            SqlConnection dbConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            dbConnection.Open();

            using (SqlCommand cmd = new SqlCommand(queryString, dbConnection))
            {

                // pripraveni parametru

                cmd.Parameters.Add(new SqlParameter("@ParsovanyVyrazID", intParsovanyVyrazID));



                // nastaveni parametru (Prevedeni null na DBNull.Value)               
                foreach (IDataParameter parameter in cmd.Parameters)
                    if (parameter.Value == null)
                        parameter.Value = DBNull.Value;



                // spusteni uloziste
                SqlDataReader dbReader = cmd.ExecuteReader();

                // cteni dat
                while (dbReader.Read())
                {

                    //vyhledej typ dochazkove udalosti

                    if (dbReader["TypPrichoduOdchoduID"] != System.DBNull.Value)
                    {
                        intTypPrichoduOdchoduID = Convert.ToInt32(dbReader["TypPrichoduOdchoduID"]);
                    }



                }   //while

                dbReader.Close();

            }


            dbConnection.Close();


            return intTypPrichoduOdchoduID;






        }




        /// <summary>
        /// Najdi ParsovanyVyrazID z parsovanehoUzivatelskehoVyrazuPG na zaklade poradi vyskytu retezce
        /// </summary>
        /// <param name="strUdalost"></param>
        /// <param name="strParsovanyVyraz"></param>
        /// <returns></returns>
        private static int? ParsovanyVyrazIDzParsovanehoUzivatelskehoVyrazuPGaPoradi(string strUdalost, string strParsovanyVyraz)
        {
            // Returns the ID of the last user PG pattern, in query order, that matches the part of
            // the event from the last "- H:MM" up to the end of the first occurrence of the
            // expression. Returns null when no pattern matches.
            int? intParsovanyVyrazID = null;
            int intPosition = 0;
            int intIndexZacatku = 0;

            // kolekce vsech parsovani PG
            List<ParsovanyUzivatelskyVyrazPG> colParsovaneUzivatelskeVyrazyPG = ParsovaneUzivatelskeVyrazyPG();



            //najdi retezec ID s parsovanyVyrazID 
            // vyhledej regex od intPosition
            intPosition = strUdalost.IndexOf(strParsovanyVyraz, intPosition);
            //odecti od regex vyrazu 
            intPosition = intPosition + strParsovanyVyraz.Length;


            // orezej nalezeny radek podle regex hledaneho nazvu
            strUdalost = strUdalost.Substring(0, intPosition);

           


            // vycisti retezec udalosti po poslednim vyskytu pomlcky definovane jako .....3 .. 4 -    03:05 .....
            intIndexZacatku =  ParsujIndexZacatkuPgDlecasu(strUdalost);

            // znovu ochud radek s udalosti (tentokrat o pomlcky atp.)
            strUdalost = strUdalost.Substring(intIndexZacatku, strUdalost.Length - intIndexZacatku);




            //pokud bude nalezena shoda, vrati ParsovaneUzivatelskyVyrazID

            if (colParsovaneUzivatelskeVyrazyPG.Count > 0)
            {
                // Example: line "X - 08:15 ABC Alpha Beta" with expression "ABC". Cutting after
                // "ABC" gives "X - 08:15 ABC", and cutting from the last dash gives "- 08:15 ABC".
                // Every pattern is tested on that text, and each success overwrites the result.
                foreach (var itemPV in colParsovaneUzivatelskeVyrazyPG)
                {
                    // The stored, truncated text is compiled as a regular expression, so
                    // characters such as '.' or '(' act as regex syntax rather than literals.
                    Regex regEx = new Regex(itemPV.strVyraz);

                    if(regEx.Match(strUdalost).Success)
                    {
                        intParsovanyVyrazID = itemPV.intParsovanyVyrazID;
                    }
                }
            }


            return intParsovanyVyrazID;




        }












        /// <summary>
        /// Vrati cas posledniho stazeni mailu
        /// </summary>
        /// <returns></returns>
        public static DateTime? StavDatK()
        {

            // Latest CasStazeni written by LogStazeniMailu. It is null when the log is empty or
            // the value cannot be converted, for example a NULL.
            DateTime? datReturnResult = null;

            CultureInfo ci = new CultureInfo("cs-CZ");



            SqlConnection dbConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            dbConnection.Open();



            using (SqlCommand cmd = new SqlCommand(@"SELECT TOP 1 CasStazeni 
                              FROM tblLogMailyStazeni 
                              ORDER BY CasStazeni DESC", dbConnection))
            {

                SqlDataReader dbReader = cmd.ExecuteReader();
                // HasRows is false for an empty table, which leaves the result null.
                if (dbReader.HasRows)
                {

                    dbReader.Read();
                    try
                    {
                        datReturnResult = Convert.ToDateTime(dbReader["CasStazeni"], ci);
                    }
                    catch
                    {
                        datReturnResult = null;
                    }


                }
            }









            dbConnection.Close();

            return datReturnResult;

        }




        /// <summary>
        /// Shows the last download time in the main form's status label and colours it by age. The
        /// query also runs in terminal mode, but the method returns there before touching the form.
        /// </summary>
        public static void NastavStavDatK_InToolStrip()
        {

            DateTime? datStavDatK = StavDatK();
            string strStavDatK = string.Empty;


            if (!datStavDatK.HasValue)
            {
                strStavDatK = "(data ještě nebyla stažena)";
            }
            else
            {
                // Example: 2017-02-16 12:56 is shown as "16. 2. 2017   12:56".
                strStavDatK = string.Format("{0:d. M. yyyy   H:mm}", datStavDatK);
            }


            if (ClassGlobalniPromenne.bolTerminalMode) return;

            // Text is set before the colour, so the label shows the current time even when no
            // colour branch changes.
            ClassGlobalniPromenne.pubfrmMain.toolStripStatusLabel_DataK.Text = "Stav dat k " + strStavDatK;


            // Comparisons with a null DateTime? are false in C#, so a missing time falls through
            // to the last branch. Anything from the last 24 hours keeps the default colours.
            if (datStavDatK >= DateTime.Now.AddDays(-1))
            {
                ClassGlobalniPromenne.pubfrmMain.toolStripStatusLabel_DataK.BackColor = SystemColors.Control;
                ClassGlobalniPromenne.pubfrmMain.toolStripStatusLabel_DataK.ForeColor = SystemColors.ControlText;
            }
            else if (datStavDatK > DateTime.Now.AddDays(-2))
            {
                // posledni stazeni je within dva dny
                ClassGlobalniPromenne.pubfrmMain.toolStripStatusLabel_DataK.BackColor = ColorTranslator.FromHtml("#FFFF00");
                // Example: checked at 10:00, a download from the previous day at 09:00 is 25 hours
                // old, which is older than one day but newer than two, so the label turns yellow.
                ClassGlobalniPromenne.pubfrmMain.toolStripStatusLabel_DataK.ForeColor = SystemColors.ControlText;
            }
            else if (datStavDatK < DateTime.Now.AddDays(-2))
            {
                //posledni stazeni je starsi nez dva dny
                ClassGlobalniPromenne.pubfrmMain.toolStripStatusLabel_DataK.BackColor = ColorTranslator.FromHtml("#FF0000");
                // Older than 48 hours: red background with yellow text.
                ClassGlobalniPromenne.pubfrmMain.toolStripStatusLabel_DataK.ForeColor = ColorTranslator.FromHtml("#FFFF00");
            } // IS NULL
            else
            {
                // Reached for a null time and for a time exactly two days old.
                ClassGlobalniPromenne.pubfrmMain.toolStripStatusLabel_DataK.BackColor = SystemColors.Control;
                ClassGlobalniPromenne.pubfrmMain.toolStripStatusLabel_DataK.ForeColor = SystemColors.ControlText;
            }



        }












        /// <summary>
        /// Vykresli TEXTove telo mailu
        /// </summary>
        /// <param name="intEmailID"></param>
        
        public static void ZobrazBodyMailu(int intEmailID)
        {


            string strMessageID = string.Empty; ;
            string strMessageFrom = string.Empty; ;
            string strMessageSubject = string.Empty; ;
            DateTime? datDateSentLocalTime;
            string strDateSentLocalTime = string.Empty;
            string strMessageBodyAsText = string.Empty; ;


            datDateSentLocalTime = null;



            // Loads the stored mail by EmailID. Only the ID, sender, subject, local send time and
            // body are passed on to the dialog.
            var queryString = @"SELECT MessageID, MessageFrom, MessageSubject, MessageBodyAsText, DateSentUTC, DateSentLocalTime, CasZpracovani FROM tblMailyPrijate WHERE EmailID = @EmailID";







            SqlConnection dbConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            dbConnection.Open();

            using (SqlCommand cmd = new SqlCommand(queryString, dbConnection))
            {


                // pripraveni parametru
                cmd.Parameters.Add(new SqlParameter("@EmailID", intEmailID));


                // nastaveni parametru (Prevedeni null na DBNull.Value)               
                foreach (IDataParameter parameter in cmd.Parameters)
                    if (parameter.Value == null)
                        parameter.Value = DBNull.Value;




                // spusteni uloziste
                SqlDataReader dbReader = cmd.ExecuteReader();
                // When no row exists, a message box is shown instead of the dialog.
                if (dbReader.HasRows)
                {
                    // cteni dat
                    dbReader.Read();


                    strMessageID = Convert.ToString(dbReader["MessageID"]);
                    strMessageFrom = Convert.ToString(dbReader["MessageFrom"]);
                    strMessageSubject = Convert.ToString(dbReader["MessageSubject"]);

                    try
                    {
                        // A NULL DateSentLocalTime makes Convert.ToDateTime throw, and the catch
                        // then shows an empty date.
                        datDateSentLocalTime = Convert.ToDateTime(dbReader["DateSentLocalTime"]);
                        strDateSentLocalTime = string.Format("{0:dd.MM.yyyy HH:mm:ss}", datDateSentLocalTime);
                    }
                    catch
                    {
                        strDateSentLocalTime = string.Empty;
                    }



                    strMessageBodyAsText = Convert.ToString(dbReader["MessageBodyAsText"]);
                    // The body is prepared the way ZpracujEmail sees it: "<br />" becomes a line
                    // break, then each " - H:MM" starts a new line.
                    strMessageBodyAsText = strMessageBodyAsText.Replace("<br />", Environment.NewLine);
                    UpravMessageBody_CasyNaNoveradky(ref strMessageBodyAsText);



                    // parametry formulare
                    var frm_ZdrojDat = new frmZdrojDat
                    {
                        strMessageID = strMessageID,
                        strMessageFrom = strMessageFrom,
                        strMessageSubject = strMessageSubject,
                        strMessageBodyAsText = strMessageBodyAsText,
                        strDateSentLocalTime = strDateSentLocalTime
                    };



                    // Modal; the form is disposed once it closes.
                    frm_ZdrojDat.ShowDialog();

                    //po zavreni okna proved smazani objektu formu z pameti
                    frm_ZdrojDat.Dispose();

                }
                else
                {
                    MessageBox.Show("K vybranému e-mailu nebyla nalezena data.", ClassGlobalniPromenne.strMsgBoxPopisOkna, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }



            }

            dbConnection.Close();

        }












        /// <summary>
        /// Zapiš chybu zpracování mailu do logu
        /// </summary>
        /// <param name="intEmailID"></param>
        /// <param name="strChybaZpracovaniMailu"></param>
        public static void LogChybaZpracovaniMailu(int? intEmailID, string strChybaZpracovaniMailu)
        {


            // Writes one row per message. The result of ExecuteNonQuery2 is not checked, so a
            // failed log write goes unreported.
            string strQueryString = "INSERT INTO tblLogMailyChybyZpracovani (EmailID, Chyba) ";
            string strQueryStringValues = string.Empty;

            strQueryStringValues += "@EmailID, ";
            strQueryStringValues += "@ChybaZpracovaniMailu, ";

            // odstan " ," nakonci
            strQueryStringValues = strQueryStringValues.Substring(0, strQueryStringValues.Length - 2) + " ";
            strQueryStringValues = "VALUES (" + strQueryStringValues + ")";

            string strSqlInsert = strQueryString + strQueryStringValues;



            Dictionary<string, object> colParamaters = new Dictionary<string, object> { };
            // The EmailID parameter is nullable and is passed through as given.
            colParamaters.Add("@EmailID", intEmailID);
            colParamaters.Add("@ChybaZpracovaniMailu", strChybaZpracovaniMailu);

            ClassSpolecneMetody.ExecuteNonQuery2(strSqlInsert, colParamaters, false);



        }




        /// <summary>
        /// Opens the processing-error log only for a logged-in user who holds right 111. If either
        /// check fails, the method returns without showing anything.
        /// </summary>
        public static void ZobrazLogChybyZpracovaniMailu(Control ctlSourceForm)
        {

            //test prihlaseneho uzivatele
            if (!ClassSpolecneMetody.JeUzivatelPrihlasen(true)) { return; }

            //test prava
            if (!ClassSpolecneMetody.PravoUzivatele(111, true)) { return; };
           


            frmLog_ChybyZpracovaniMailu _frmLog_ChybyZpracovaniMailu  = new frmLog_ChybyZpracovaniMailu();
            _frmLog_ChybyZpracovaniMailu.ShowDialog(ctlSourceForm);
            _frmLog_ChybyZpracovaniMailu.Dispose();


        }






        /// <summary>
        /// Zapis novy log stazeni mailu
        /// </summary>
        /// <returns></returns>
        public static void LogStazeniMailu()
        {


            // This local time is what StavDatK later reads as the date of the data.
            DateTime datCasStazeni = DateTime.Now;
            int intUzivatelID;

            // pro hromadny import je system verze -1
            if (ClassGlobalniPromenne.bolTerminalMode)
            {
                // Terminal mode writes -1 instead of a user ID.
                intUzivatelID = -1;
            }
            else
            {
                intUzivatelID = (int)ClassGlobalniPromenne.intPrihlasenyUzivatelID;
            }




            string strQueryString = "INSERT INTO tblLogMailyStazeni (UzivatelID, CasStazeni) ";
            string strQueryStringValues = string.Empty;




            strQueryStringValues += "@UzivatelID, ";
            strQueryStringValues += "@CasStazeni, ";

            // odstan " ," nakonci
            strQueryStringValues = strQueryStringValues.Substring(0, strQueryStringValues.Length - 2) + " ";
            strQueryStringValues = "VALUES (" + strQueryStringValues + ")";

            string strSqlInsert = strQueryString + strQueryStringValues;


            Dictionary<string, object> colParamaters = new Dictionary<string, object> { };
            colParamaters.Add("@UzivatelID", intUzivatelID);
            colParamaters.Add("@CasStazeni", datCasStazeni);


            ClassSpolecneMetody.ExecuteNonQuery2(strSqlInsert, colParamaters, false);


        }





        /// <summary>
        /// Vyhledej MessageID v DB, pokud existuje vrat true, pokud ne vrat false
        /// </summary>
        /// <param name="strUniqueID"></param>
        /// <returns></returns>
        public static bool SearchMessageIDinLocalDB(string strUniqueID)
        {
            // True when at least one row has this MessageID. The reader is only tested for rows
            // and never read.
            bool bolMessageIDexists = false;


            var queryString = @"SELECT MessageID FROM tblMailyPrijate WHERE MessageID = @MessageID";





            Dictionary<string, object> colParamaters = new Dictionary<string, object> { };
            colParamaters.Add("@MessageID", strUniqueID);

            SqlConnection dbConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
            SqlDataReader dbReader = ClassSpolecneMetody.UnivesalSqlDataReader(dbConnection, queryString, colParamaters, false);


            if (dbReader.HasRows)
            {
                bolMessageIDexists = true;
            }


            dbReader.Close();
            dbConnection.Close();


            return bolMessageIDexists;


        }




        /// <summary>
        /// Ulozi prijaty mail do DB
        /// </summary>
        /// <param name="_MessageID"></param>
        /// <param name="_MessageFrom"></param>
        /// <param name="_MessageSubject"></param>
        /// <param name="_MessageBody"></param>
        /// <param name="_DateSentUTC"></param>
        /// <param name="_DateSentLocalTime"></param>
        public static void SaveMessageToDB(string _MessageID, string _MessageFrom, string _MessageSubject, string _MessageBody, DateTime _DateSentUTC, DateTime _DateSentLocalTime)
        {

            string strDBConnectionString = ClassGlobalniPromenne.gstrConnectionString;

            SqlConnection conn = new SqlConnection(strDBConnectionString);
            conn.Open();



            // Inserts the raw message. The processing columns are filled later by ZpracujEmail.
            string strQueryString = "INSERT tblMailyPrijate (MessageID, MessageFrom, MessageSubject, MessageBodyAsText, DateSentUTC, DateSentLocalTime) ";
            string strQueryStringValues = string.Empty;



            strQueryStringValues += "@MessageID, ";
            strQueryStringValues += "@MessageFrom, ";
            strQueryStringValues += "@MessageSubject, ";
            strQueryStringValues += "@MessageBodyAsText, ";
            strQueryStringValues += "@DateSentUTC, ";
            strQueryStringValues += "@DateSentLocalTime, ";

            // odstan " ," nakonci

            strQueryStringValues = strQueryStringValues.Substring(0, strQueryStringValues.Length - 2) + " ";
            strQueryStringValues = "VALUES (" + strQueryStringValues + ")";

            string strSqlInsert = strQueryString + strQueryStringValues;


            Dictionary<string, object> colParamaters = new Dictionary<string, object> { };
            colParamaters.Add("@MessageID", _MessageID);
            colParamaters.Add("@MessageFrom", _MessageFrom);
            colParamaters.Add("@MessageSubject", _MessageSubject);
            colParamaters.Add("@MessageBodyAsText", _MessageBody);
            colParamaters.Add("@DateSentUTC", _DateSentUTC);
            // ToLocalTime leaves a value of kind Local unchanged and treats an Unspecified value
            // as UTC, converting it to local time.
            colParamaters.Add("@DateSentLocalTime", _DateSentLocalTime.ToLocalTime());


            ClassSpolecneMetody.ExecuteNonQuery2(strSqlInsert, colParamaters, false);

            conn.Close();

        }






        /// <summary>
        /// Parsovaný výraz definovaný Galsanixem a způsob jeho zpracování
        /// </summary>
        public class ParsovanyVyrazGalsanix
        {
            /// <summary>
            /// Text searched with String.Contains in each event line. An empty value is found in
            /// every line.
            /// </summary>
            public string strVyraz { get; set; }

            /// <summary>
            /// Chooses the handler in ZpracujEmail. Fotografie has no handler there.
            /// </summary>
            public enumTypZpracovaniParsovanehoVyrazu enumTypZpracovani { get; set; }
        }



        /// <summary>
        /// Parsovaný výraz PG definovaný uživatelem
        /// </summary>
        public class ParsovanyUzivatelskyVyrazPG
        {
            /// <summary>
            /// Null when the row's ID was NULL.
            /// </summary>
            public int? intParsovanyVyrazID { get; set; }

            /// <summary>
            /// Regex pattern, already cut to MaxDelkaPGMyGALSANIX characters by the query.
            /// </summary>
            public string strVyraz { get; set; }
        }



        /// <summary>
        /// Parsovaný výraz z tblParsovaneVyrazy
        /// </summary>
        public class ParsovanyVyraz
        {
            /// <summary>
            /// Set by ParsovanyVyrazIDaTypPrichoduOdchoduIDZParsovanehoVyrazu; null when no row
            /// matched.
            /// </summary>
            public int? intParsovanyVyrazID { get; set; }

            public int? intTypID { get; set; }

            /// <summary>
            /// Set from the same row as the ID; null when its column is NULL or no row matched.
            /// </summary>
            public int? intTypPrichoduOdchoduID { get; set; }

            public string strParsovanyVyraz { get; set; }
        }



        /// <summary>
        /// Přijatý mail určený ke zpracování
        /// </summary>
        public class PrijatyMailClass
        {
            /// <summary>
            /// Written into every event row, into each error log entry and into the state update.
            /// </summary>
            public int intEmailID { get; set; }

            public string strMessageID { get; set; }

            /// <summary>
            /// The three exact bulk-import subjects switch the event source ID to 4.
            /// </summary>
            public string strMessageSubject { get; set; }

            /// <summary>
            /// Body parsed by ZpracujEmail; HTML is recognized by its first line.
            /// </summary>
            public string strMessageBodyAsText { get; set; }
        }



        /// <summary>
        /// Přijatý mail načtený z DB podle EmailID
        /// </summary>
        public struct PrijatyMail
        {
            public int intEmailID;
            public string strMessageID;
            public string strMessageSubject;
            public string strMessageBodyAsText;

            /// <summary>
            /// Loads the mail by ID. Without a row, intEmailID stays 0 and the strings stay empty,
            /// which tells the caller that nothing was found.
            /// </summary>
            public PrijatyMail(int _intEmailID)
            {
                // inicializace
                intEmailID = 0;
                strMessageID = string.Empty;
                strMessageSubject = string.Empty;
                strMessageBodyAsText = string.Empty;


                string queryString = @"SELECT MessageID, MessageSubject, MessageBodyAsText 
                                  FROM tblMailyPrijate 
                                  WHERE EmailID = @EmailID";


                // pripraveni parametru
                Dictionary<string, object> colParamaters = new Dictionary<string, object> { };
                colParamaters.Add("@EmailID", _intEmailID);


                SqlConnection dbConnection = new SqlConnection(ClassGlobalniPromenne.gstrConnectionString);
                SqlDataReader dbReader = ClassSpolecneMetody.UnivesalSqlDataReader(dbConnection, queryString, colParamaters, false);

                while (dbReader.Read())
                {
                    // Set only when a row is read, so the requested ID appears only for an
                    // existing mail.
                    intEmailID = _intEmailID;
                    strMessageID = Convert.ToString(dbReader["MessageID"]);
                    strMessageSubject = Convert.ToString(dbReader["MessageSubject"]);
                    strMessageBodyAsText = Convert.ToString(dbReader["MessageBodyAsText"]);
                }


                dbReader.Close();
                dbConnection.Close();
            }
        }



        /// <summary>
        /// Způsob zpracování parsovaného výrazu
        /// </summary>
        public enum enumTypZpracovaniParsovanehoVyrazu : int
        {
            /// <summary>
            /// Expression with its own arrival/departure type, handled by
            /// ZpracujPrichodOdchodGalsanix.
            /// </summary>
            GalsanixVyraz = 0,
            /// <summary>
            /// Expression without a type; the type is found through the user PG patterns in
            /// ZpracujNeurcenyTypPrichoduOdchodu.
            /// </summary>
            NeurcenyVyraz = 1,
            /// <summary>
            /// Loaded with its expression, but ZpracujEmail has no branch for it, so matching lines
            /// write nothing.
            /// </summary>
            Fotografie = 2,
        }


    }

}
