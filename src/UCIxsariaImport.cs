/*
 * Imports a survey text file into two DataTables shown in a grid and, on request, writes one of
 * them to the database through TbBegehung. btnLoadFileClick loads the water and species lookup
 * sets once, then hands each space-split line to SetSpaltenLine. SetSpaltenLine works as a small
 * state machine: "Y=" lines set the year, "B_BEG" lines set the survey type, and the lines after
 * them are data lines with a day-month date, a water code and a fish code. Data lines resolve
 * these codes against the lookup sets, SetDatenZeile parses the measurements, and SetTable runs
 * the duplicate check in FindTIDinBegehung before adding one row to each table. The date and water
 * values stay in fields between lines, so a data line can leave them out and reuse the earlier
 * ones. btnSaveClick saves the raw table, and the checkbox switches the grid between the raw and
 * the display table.
 */
using System;
using com.talvitra.logger;
using System.Windows.Forms;
using System.Data;
using System.IO;

namespace de.talvitra.ixsaria.GarroRix
{
    #region class UCIxsariaImport
    public class UCIxsariaImport : UserControl
    {
        #region variables
        //Objects
        private Logger weLogger = Logger.Instance;
        /// <summary>
        /// Data-access objects for the survey, water and species tables; their message events are
        /// wired in the constructor, and every select or update made by this control goes through
        /// them.
        /// </summary>
        private TbBegehung tbBegehung;
        private TbGewaesser tbGewaesser;
        private TbFischart tbFischart;
        /// <summary>
        /// One binding source per table, so switching the grid in cbImportSichtbarChanged only
        /// changes which source the grid points to.
        /// </summary>
        private BindingSource dataGridViewImportBindingSource = new BindingSource();
        private BindingSource dataGridViewImportViewBindingSource = new BindingSource();

        /// <summary>
        /// Date of the current data line, set in SetSpaltenLine; its ToString() text goes into both
        /// rows and into the duplicate lookup.
        /// </summary>
        private DateTime dDatum = new DateTime();
        //DB-Tabellenspalten
        private DataTable dataTableImport = new DataTable();
        /// <summary>
        /// dataTableImport holds rows in database column layout and is what btnSaveClick saves;
        /// dataTableImportView holds the same rows with display columns such as species name and
        /// water short name.
        /// </summary>
        private DataTable dataTableImportView = new DataTable();
        /// <summary>
        /// Filled by SelectGewaesser and SelectFischart; SetSpaltenLine reads only the first table
        /// of each set.
        /// </summary>
        private DataSet dsGewaesser = null;
        private DataSet dsFischart = null;

        //Einlesen
        private bool bTabellenSpaltenLoad = false;
        /// <summary>
        /// Parser state. bJahrIO and bBegehungIO mark that a year and a survey-type header were
        /// read, bGewaesserIO that the current data line's water code resolved, and
        /// bFischArtGefundenIO that a species row was built. A data row is added only while the
        /// first three are true.
        /// </summary>
        private bool bJahrIO = false;
        private bool bBegehungIO = false;
        private bool bGewaesserIO = false;
        private bool bFischArtGefundenIO = false;
        //Array
        private int iJahr=0;
        //Datensatz
        private int iBegehungsArt=0;
        /// <summary>
        /// Values of the current line, kept as fields so they carry over: a data line with "1299"
        /// or an empty date or water field reuses sBEH_DATUM, sgewId and sShortBezeichnung from an
        /// earlier line, while sJahr and sTID come from the header lines.
        /// </summary>
        private string sJahr = string.Empty;
        private string sgewId = string.Empty;
        private string fscId = string.Empty;
        private string sTID = string.Empty;
        private string sLaenge = string.Empty;
        private string sAnzahl = string.Empty;
        private string sGewicht = string.Empty;
        private string sBEF_ALTER = string.Empty;
        private string sShortBezeichnung = string.Empty;
        private string sART_NAME = string.Empty;
        private string sBEH_DATUM = string.Empty;

        //Controls
        private System.ComponentModel.IContainer components = null;
        private Panel panelTop;
        private Panel panelGrid;
        private Button btnLoadFile;
        private DataGridView dataGridViewImport;
        private OpenFileDialog openFileDialog1;
        private TextBox tbFilePath;
        private Button btnSave;
        private CheckBox cbImportSichtbar;
        #endregion variables

        #region constructor
        /// <summary>
        /// Creates the three data-access objects and subscribes to their message events after
        /// InitializeComponent; the lookup sets are loaded on the first file load, not here.
        /// </summary>
        public UCIxsariaImport()
        {
            this.InitializeComponent();

            this.tbBegehung = new TbBegehung();
            this.tbBegehung.TbBegehungMessage += new TbBegehung.TbBegehung_Event_NewMessage(tbBegehung_TbBegehungMessage);

            this.tbGewaesser = new TbGewaesser();
            this.tbGewaesser.TbGewaesserMessage += new TbGewaesser.TbGewaesser_Event_NewMessage(tbGewaesser_TbGewaesserMessage);

            this.tbFischart = new TbFischart();
            this.tbFischart.TbFischartMessage += new TbFischart.TbFischart_Event_NewMessage(tbFischart_TbFischartMessage);
        }
        #endregion constructor

        #region destructor
        /// <summary>
        /// Finalizer that unsubscribes the three message handlers. Removing a newly created
        /// delegate for the same method and target works because delegates compare equal by target
        /// and method.
        /// </summary>
        ~UCIxsariaImport()
        {
            if (tbGewaesser != null)
                this.tbGewaesser.TbGewaesserMessage -= new TbGewaesser.TbGewaesser_Event_NewMessage(tbGewaesser_TbGewaesserMessage);
            if (tbFischart != null)
                this.tbFischart.TbFischartMessage -= new TbFischart.TbFischart_Event_NewMessage(tbFischart_TbFischartMessage);
            if (tbBegehung != null)
                this.tbBegehung.TbBegehungMessage -= new TbBegehung.TbBegehung_Event_NewMessage(tbBegehung_TbBegehungMessage);
        }
        #endregion destructor

        #region events
        /// <summary>
        /// TbBegehung Meldungen
        /// </summary>
        private void tbBegehung_TbBegehungMessage(object e, string s)
        {
            // Survey-table messages are only logged, with no dialog, unlike the water and species
            // handlers below.
            this.weLogger.LogMessage(this, Logger.STATE.Error, "tbBegehung_TbBegehungMessage", s);
        }
        /// <summary>
        /// TbGewaesser Meldungen
        /// </summary>
        private void tbGewaesser_TbGewaesserMessage(object e, string s)
        {
            // The modal dialog comes before the log entry, so whatever raised the message waits
            // until the user closes it.
            MessageBox.Show(s, "tbGewaesser_TbGewaesserMessage", MessageBoxButtons.OK, MessageBoxIcon.Error);
            this.weLogger.LogMessage(this, Logger.STATE.Error, "tbGewaesser_TbGewaesserMessage", s);
        }
        /// <summary>
        /// TbFischart Meldungen
        /// </summary>
        private void tbFischart_TbFischartMessage(object e, string s)
        {
            MessageBox.Show(s, "tbFischart_TbFischartMessage", MessageBoxButtons.OK, MessageBoxIcon.Error);
            this.weLogger.LogMessage(this, Logger.STATE.Error, "tbFischart_TbFischartMessage", s);
        }
        #endregion events

        #region db routinen
        /// <summary>
        /// Runs both selects even when the first fails, because each call sits in its own if.
        /// Returns true only when both succeed; after that btnLoadFileClick stops calling it.
        /// </summary>
        private bool GetTablesData()
        {
            bool bRetValue = true;
            if (!SelectGewaesser())
            {
                bRetValue = false;
            }
            if (!SelectFischart())
            {
                bRetValue = false;
            }
            return bRetValue;
        }
        /// <summary>
        /// Gewaesserdaten holen
        /// </summary>
        private bool SelectGewaesser()
        {
            // A fresh DataSet replaces the earlier one on every call, so a retry starts from an
            // empty set.
            dsGewaesser = new DataSet(SqlGewaesser.TableName);
            if (this.tbGewaesser.SelectGewaesser(dsGewaesser))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Fischdaten holen
        /// </summary>
        private bool SelectFischart()
        {
            dsFischart = new DataSet(SqlFischart.TableName);
            if (this.tbFischart.SelectFischart(dsFischart))
            {
                return true;
            }
            return false;
        }
        #endregion db routinen

        #region programm routines
        /// <summary>
        /// Handles one split line. sspl[0] decides its kind: empty or "CO…" lines are skipped, "Y="
        /// and "B_BEG" are headers, and any other line is a data line once both headers are set.
        /// Returns false for rejected header or date lines and true otherwise, also when the water
        /// or species lookup failed; btnLoadFileClick ignores the result.
        /// </summary>
        private bool SetSpaltenLine(string[] sspl, int iZeile)
        {
            string sBefehlCode = sspl[0];
            //=== Reset ==================================
            if (bJahrIO && bBegehungIO)
            {
                //Kuerzel ausserhalb einer Begehung.
                if (sBefehlCode.StartsWith("Y="))
                {
                    // A new year inside an open survey clears all state through ResetBegehung; the
                    // same line then falls into the header branch below, because the flags are now
                    // false, and sets the new year.
                    this.ResetBegehung();
                }
                //Kuerzel ausserhalb einer Begehung.
                else if (sBefehlCode.StartsWith("B_BEG"))
                {
                    // A new B_BEG keeps the year but clears the other flags, so the header branch
                    // below reads the new survey type. With bGewaesserIO false, the final block
                    // also adds no row for this header line.
                    bBegehungIO = false;
                    bGewaesserIO = false;
                    bFischArtGefundenIO = false;
                }
            }
            #region only comments
            //==============================================
            if ((sspl[0].Equals(String.Empty)) && (sspl.Length == 1))
            {
                // A blank input line splits into one empty field and is skipped without any change
                // of state.
                return true;
            }
            //Es folgen Kommentare ohne das wir was machen
            //brauchen. Solange, bis wir auf B_ZU, also das
            //Ende der Begehung, treffen. So entstehen keine
            //Fehlermeldungen, weil wir kein "Befehlkuerzel"
            //vorfinden und auch keine S-Zeile. ---> S- Zeile traegt als Kuerzeln die Strecke...
            if (sspl[0].StartsWith("CO"))
            {
                return true;
            }
            #endregion only comments

            //========================================================
            //---Befehlszeile Y
            //========================================================
            if ((bBegehungIO == false) || (bJahrIO == false))
            {
                if (sBefehlCode.StartsWith("Y="))
                {
                    // For "Y=2002", sJahr becomes "2002" and iJahr 2002.
                    sJahr = sspl[0].Replace("Y=", String.Empty);
                    try
                    {
                        // Convert.ToInt32 reports bad text with FormatException; the line is then
                        // rejected and the file read on.
                        iJahr = Convert.ToInt32(sJahr);
                    }
                    catch (FormatException)
                    {
                        weLogger.LogMessage(this, Logger.STATE.Fatal, "UCIxsariaImport", ResourceStrings.LookupString(-1298660542) + iZeile.ToString() + ResourceStrings.LookupString(-1298660545));
                        return false;
                    }
                    // Set only after the number parsed. An overflowing value throws
                    // OverflowException, which is not caught here and ends the read in
                    // btnLoadFileClick.
                    bJahrIO = true;
                }
                //========================================================
                //---Befehlszeile B
                //========================================================
                else if (sBefehlCode.StartsWith("B_BEG"))
                {
                    //---Begehungsart aus der Eingabezeile holen.
                    iBegehungsArt = 0;
                    // For "B_BEG9", the remainder "9" gives iBegehungsArt 9 and sTID "9". An empty
                    // or non-numeric remainder throws FormatException, and the line is rejected.
                    string sBegehungsArt = sspl[0].Replace("B_BEG", String.Empty);
                    try
                    {
                        iBegehungsArt = Convert.ToInt32(sBegehungsArt);
                    }
                    catch (FormatException)
                    {
                        weLogger.LogMessage(this, Logger.STATE.Fatal, "UCIxsariaImport", ResourceStrings.LookupString(-1298660542) + iZeile.ToString() + ResourceStrings.LookupString(-1298660593));
                        return false;
                    }
                    //sBegehungArt ist bis auf die letzten 2 Stellen eine Dezimalzahl 9 oder 7 oder 1
                    sTID = iBegehungsArt.ToString();
                    bBegehungIO = true;
                }
                else
                {
                    // Reached for any other line while a header is still missing; the line is
                    // logged and rejected.
                    if (!bBegehungIO)
                    {
                        weLogger.LogMessage(this, Logger.STATE.Error, "UCIxsariaImport", ResourceStrings.LookupString(-1298660542) + iZeile.ToString() + " NICHT gelesen, es fehlt die Jahresangabe!");
                    }
                    else
                    {
                        weLogger.LogMessage(this, Logger.STATE.Error, "UCIxsariaImport", ResourceStrings.LookupString(-1298660542) + iZeile.ToString() + " NICHT gelesen, es fehlt die Angabe der Begehungsart!");
                    }
                    return false;
                }
            }
            //========================================================
            //---Daten: noch innerhalb der B Zeile
            //========================================================
            else if (sspl.Length > 0)
            {
                // Only reached with both headers set. Split always returns at least one field, so
                // every such line takes this branch.
                string sDatum = sspl[0];
                if (sDatum.Equals(String.Empty))
                {
                    // An empty date field is handled exactly like "1299".
                    sDatum = "1299";
                }
                //Haben wir ein richtiges Datum? "1299" nimmt das Datum des vorigen Satzes, wenn es eines gibt.
                if (sDatum.Length != 4 || (sDatum.Equals("1299") && sBEH_DATUM != String.Empty))
                {
                    // Example: an earlier line left sBEH_DATUM as "2002-04-15 00:00:00", so
                    // characters 8–9 and 5–6 give "15" and "04", and sDatum becomes "1504". With
                    // no earlier date, "1299" passes the length check and is rejected below as
                    // month 99.
                    if (sDatum.Equals("1299"))
                    {
                        //Wir haben eine leere Zeile oder 1299, also nehmen wir aus der EU-Datum die Monate.
                        sDatum = sBEH_DATUM.Substring(8, 2) + sBEH_DATUM.Substring(5, 2);
                    }
                    else
                    {
                        //Was ist das ?
                        weLogger.LogMessage(this, Logger.STATE.Error, "UCIxsariaImport", ResourceStrings.LookupString(-1298660542) + iZeile.ToString() + " hat kein gueltiges Datum!.");
                        // Any other length, such as a three-digit "155", is rejected here.
                        return false;
                    }
                }
                //==============================================
                //---Datum und Zeitstempel aufbereiten.
                //==============================================
                try
                {
                    // The date field is read as day and month: "1504" gives sM = "15" as the day
                    // and sT = "04" as the month, the 15th of April. With "0415" the month would
                    // be 15, so new DateTime throws and the line is rejected.
                    string sT = sDatum.Substring(2, 2);
                    string sM = sDatum.Substring(0, 2);

                    // The "1299" branch above reads this text back at fixed positions, so it
                    // depends on the two-digit year-month-day layout built here.
                    sBEH_DATUM = (sJahr + "-" + sT + "-" + sM + " 00:00:00");
                    // The constructor throws for a month or day out of range, such as day 31 in
                    // April, and Convert.ToInt32 throws for non-digits; both cases land in the
                    // catch below.
                    dDatum = new DateTime(iJahr, Convert.ToInt32(sT), Convert.ToInt32(sM));
                }
                catch (Exception)
                {
                    //Zeitstempel konnte nicht angelegt werden!
                    weLogger.LogMessage(this, Logger.STATE.Fatal, "Fehler bei der Datumsermittlung.", ResourceStrings.LookupString(-1298660542) + iZeile.ToString() + ".");
                    MessageBox.Show("Fehler: Datum konnte nicht angelegt werden!" + sBEH_DATUM + "\rIm Satz: " + iZeile.ToString(), "Fehler bei der Datumsermittlung.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                //==============================================
                //---Die Eintraege haben das Format: 155 gh n Gewaesserkuerzel
                //---also: 155 und sonst nichts oder 155 itil.
                //==============================================
                if (sspl.Length < 2)
                {
                    //Wir haben keinen gueltigen Split-Satz
                    string s = sspl[0].ToUpper();
                    // A line holding only a date gets an empty second field, which the check below
                    // treats as keeping the earlier water.
                    sspl = new string[2];
                    sspl[0] = s;
                    sspl[1] = string.Empty;
                }
                //Jetzt wo wir sicher sind, dass sSGEW = sspl[1] gesetzt ist: 
                string sAktKuerzel = sspl[1].ToUpper();
                if (sAktKuerzel.Equals("1299") || sAktKuerzel.Equals(String.Empty))
                {
                    // sgewId and sShortBezeichnung are left untouched, so the last resolved water
                    // code is used again; ResetBegehung does not clear them.
                    bGewaesserIO = true;
                }
                else
                {
                    bGewaesserIO = false;
                    // Linear search in which the first match wins. Only the input is upper-cased,
                    // so a water code stored in lower case in the table never matches.
                    for (int i = 0; i < dsGewaesser.Tables[0].Rows.Count; i++)
                    {
                        if (sAktKuerzel.Equals(dsGewaesser.Tables[0].Rows[i][ResourceStrings.LookupString(-1298635698)].ToString()))
                        {
                            sgewId = dsGewaesser.Tables[0].Rows[i][ResourceStrings.LookupString(-1298631744)].ToString();
                            sShortBezeichnung = dsGewaesser.Tables[0].Rows[i][ResourceStrings.LookupString(-1298635714)].ToString();
                            bGewaesserIO = true;
                            break;
                        }
                    }// for
                    // An unknown water code is reported but the method still returns true; with
                    // bGewaesserIO false, the block below adds no row.
                    if (!bGewaesserIO)
                    {
                        weLogger.LogMessage(this, Logger.STATE.Error, "Gewaesserkuerzel nicht gefunden.", ResourceStrings.LookupString(-1298660542) + iZeile.ToString() + " nicht gefunden.");
                        MessageBox.Show("Fehler: Gewaesserkuerzel: " + sAktKuerzel + " nicht gefunden!\rIm Satz: " + iZeile.ToString(), "Gewaesserkuerzel nicht gefunden.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
            }
            //Wir haben eine gueltige B- Zeile.
            if (bJahrIO && bBegehungIO && bGewaesserIO)
            {
                bFischArtGefundenIO = false;
                string sAktFischKuerzel = string.Empty;
                // Field 2 is the species code. A line with only two fields, or with an empty third
                // field, takes the else branch and adds a row without species data.
                if (sspl.Length > 2)
                {
                    sAktFischKuerzel = sspl[2].ToUpper();
                }
                if ((sspl.Length > 2) && (sAktFischKuerzel != string.Empty))
                {
                    //Fischart
                    for (int i = 0; i < dsFischart.Tables[0].Rows.Count; i++)
                    {
                        // Same rule as for the water code: only the input is upper-cased before
                        // the comparison.
                        if (sAktFischKuerzel.Equals(dsFischart.Tables[0].Rows[i][ResourceStrings.LookupString(-1298633964)].ToString()))
                        {
                            fscId = dsFischart.Tables[0].Rows[i][ResourceStrings.LookupString(-1298631719)].ToString();
                            sART_NAME = dsFischart.Tables[0].Rows[i][ResourceStrings.LookupString(-1298633980)].ToString();
                            // Measurements are parsed only after the species matched. A parse
                            // failure leaves bFischArtGefundenIO false, and no row is added.
                            bFischArtGefundenIO = SetDatenZeile(sspl, iZeile);
                            if (bFischArtGefundenIO)
                            {
                                // SetTable still adds nothing if the duplicate question is
                                // answered with No; the loop stops either way.
                                this.SetTable(iZeile);
                                break;
                            }
                            weLogger.LogMessage(this, Logger.STATE.Error, "Fischart nicht gefunden", ResourceStrings.LookupString(-1298660542) + iZeile.ToString() + ResourceStrings.LookupString(-1298596532));
                            MessageBox.Show("Fehler: Kann FischID nicht fuer die Art: " + iZeile.ToString(), "Fischart nicht gefunden", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            bGewaesserIO = false;
                            break;
                        }
                    }//for
                    if (!bFischArtGefundenIO)
                    {
                        // Reached when no species row matched the code.
                        weLogger.LogMessage(this, Logger.STATE.Error, "Fischart nicht gefunden", ResourceStrings.LookupString(-1298660542) + iZeile.ToString() + " nicht gefunden.");
                        MessageBox.Show("Fehler: Fischart: " + sAktFischKuerzel + " nicht gefunden!" + iZeile.ToString(), "Fischart nicht gefunden", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        bGewaesserIO = false;
                    }
                }
                else
                {
                    //Ich habe bereits eine Fischart!
                    fscId = "1299";
                    // With fscId set to "1299" and the measurement fields emptied, SetTable writes
                    // DBNull for length, count, weight and age and leaves empty cells in the
                    // display row.
                    bFischArtGefundenIO = true;
                    sLaenge = string.Empty;
                    sAnzahl = string.Empty;
                    sGewicht = string.Empty;
                    sBEF_ALTER = string.Empty;
                    sART_NAME = string.Empty;
                    this.SetTable(iZeile);
                }
            }

            // Header and data lines both end here with true, whether or not a row was added.
            return true;
        }
        /// <summary>
        /// Parses count, length, weight and age from columns 3 to 6. An empty or zero count becomes
        /// 1, a missing length or weight becomes 0. A value that is no number is logged and the
        /// result is false, so the line is not taken.
        /// </summary>
        private bool SetDatenZeile(string[] sspl, int iZeile)
        {
            //=======================================
            //---Anzahl
            //=======================================
            int iDFZ = 1;

            // With three fields or fewer the count column is absent, so iAnz stays 0 and "0" is
            // stored; only an empty or zero count becomes 1.
            int iAnz = 0;
            try
            {
                if (sspl.Length > 3)
                {
                    if (sspl[3].Equals(String.Empty))
                    {
                        iAnz = 1;
                    }
                    else
                    {
                        iAnz = Convert.ToInt32(sspl[3]);
                    }
                    //Wir gehen von einem Fisch aus. Wenn er auf 0 ist, dann hoch.
                    if (iAnz == 0)
                    {
                        iAnz = 1;
                    }
                    iDFZ = iDFZ + 1;
                }
                //=======================================
                //---Laenge
                //=======================================
                int iLaenge = 0;
                if (sspl.Length > 4)
                {
                    if (sspl[4].Equals(String.Empty))
                    {
                        iLaenge = 0;
                    }
                    else if (sspl[4].Contains(","))
                    {
                        //20.08.07 Datensatz 2002 DEMM 70 41 90 0
                        //Der Eintrag in die Datenbank 41,9 sorgt fuer einen 
                        //DataError, weil in der Datenbank nur Ganzzahlen stehen.
                        double d = Convert.ToDouble(sspl[4]);
                        iLaenge = (Int32)d;
                    }
                    else
                    {
                        iLaenge = Convert.ToInt32(sspl[4]);
                    }
                    iDFZ = iDFZ + 1;
                }
                //=======================================
                //---Gewicht
                //=======================================
                double dGew = 0;
                if (sspl.Length > 5)
                {
                    if (sspl[5].Equals(String.Empty))
                    {
                        dGew = 0;
                    }
                    else
                    {
                        // Dots become commas before parsing with the current culture, so "1.5" and
                        // "1,5" give the same value where the comma is the decimal separator.
                        dGew = Convert.ToDouble(sspl[5].Replace('.', ','));
                    }
                    iDFZ = iDFZ + 1;
                }
                //=======================================
                //---Untersuchungsjahr
                //=======================================
                if (sspl.Length > 6)
                {
                    // Set only when a seventh field exists; otherwise sBEF_ALTER keeps whatever an
                    // earlier line left in it.
                    sBEF_ALTER = sspl[6];
                }
                //=======================================
                //---Letzte Zeile
                //=======================================
                sLaenge = Convert.ToString(iLaenge);
                sAnzahl = Convert.ToString(iAnz);
                // The numbers are stored back as text; Convert.ToString(double) also follows the
                // current culture.
                sGewicht = Convert.ToString(dGew);
                return true;
            }
            catch (FormatException)
            {
                // Only FormatException is caught here. An OverflowException from Convert.ToInt32
                // propagates to btnLoadFileClick and ends the whole read.
                weLogger.LogMessage(this, Logger.STATE.Fatal, "UCIxsariaImport", ResourceStrings.LookupString(-1298660542) + iZeile.ToString() + ResourceStrings.LookupString(-1298596281));
            }
            return false;
        }
        /// <param name="iZeile">Zeile in der Eingabedatei</param>
        private bool SetTable(int iZeile)
        {
            // Adds one row to each table from the current field values, but only after
            // FindTIDinBegehung finds no existing entry or the user accepts one. Empty text
            // becomes DBNull in the import row but stays an empty string in the view row.
            if (this.FindTIDinBegehung(iZeile))
            {
                DataRow newBegehung = dataTableImport.NewRow();
                //Table-View
                DataRow newBegehungView = dataTableImportView.NewRow();
                // Both rows share sTID and the date text. Only the import row gets year, water id
                // and species id, and only the view row gets species name and water short name.
                newBegehung[ResourceStrings.LookupString(-1298629298)] = sTID;
                newBegehungView[ResourceStrings.LookupString(-1298638304)] = sTID;
                newBegehung[ResourceStrings.LookupString(-1298631682)] = dDatum.ToString();
                newBegehungView[ResourceStrings.LookupString(-1298648518)] = dDatum.ToString();
                newBegehung[ResourceStrings.LookupString(-1298634451)] = sJahr;
                newBegehung[ResourceStrings.LookupString(-1298631744)] = sgewId;
                if (sLaenge.Equals(String.Empty))
                {
                    newBegehung[ResourceStrings.LookupString(-1298634485)] = System.DBNull.Value;
                }
                else
                {
                    newBegehung[ResourceStrings.LookupString(-1298634485)] = sLaenge;
                }
                if (sLaenge.Equals(String.Empty))
                {
                    newBegehung[ResourceStrings.LookupString(-1298634469)] = System.DBNull.Value;
                }
                else
                {
                    newBegehung[ResourceStrings.LookupString(-1298634469)] = sAnzahl;
                }
                if (sGewicht.Equals(String.Empty))
                {
                    newBegehung[ResourceStrings.LookupString(-1298634244)] = System.DBNull.Value;
                }
                else
                {
                    newBegehung[ResourceStrings.LookupString(-1298634244)] = sGewicht;
                }
                if (sBEF_ALTER.Equals(String.Empty))
                {
                    newBegehung[ResourceStrings.LookupString(-1298634260)] = System.DBNull.Value; 
                }
                else
                {
                    newBegehung[ResourceStrings.LookupString(-1298634260)] = sBEF_ALTER;
                }
                newBegehungView[ResourceStrings.LookupString(-1298648522)] = sAnzahl;
                newBegehungView[ResourceStrings.LookupString(-1298630852)] = sLaenge;
                newBegehungView[ResourceStrings.LookupString(-1298630870)] = sGewicht;
                newBegehungView[ResourceStrings.LookupString(-1298648542)] = sBEF_ALTER;
                newBegehungView[ResourceStrings.LookupString(-1298630835)] = sART_NAME;
                newBegehungView[ResourceStrings.LookupString(-1298644315)] = sShortBezeichnung;
                if(bFischArtGefundenIO)
                {
                    newBegehung[ResourceStrings.LookupString(-1298631719)] = fscId;
                }
                //Alles OK!
                dataTableImport.Rows.Add(newBegehung);
                dataTableImportView.Rows.Add(newBegehungView);

                return true;
            }//if(this.FindTIDinBegehung(iZeile))
            return false;
        }
        /// <returns>Wenn nein, Werte nicht in Datenbank uebernehmen.</returns>
        private bool FindTIDinBegehung(int iZeile)
        {
            // Asks TbBegehung for an existing entry with the same type, water id, species id, year
            // and date text; an empty answer means no entry exists.
            string sRetVal = this.tbBegehung.Select_TB_Begehung(sTID, sgewId, fscId, sJahr, dDatum.ToString());

            if (sRetVal.Equals(String.Empty))
            {
                return true;
            }
            string s = "Die Bearbeitung der gelesenen Datei wird in Satz " + iZeile.ToString() + " abgebrochen.";
            s = s + "\rAn diesem Datum finden wir dazu: " + sRetVal;
            s = s + "\rDie Fisch- und Gewässerdaten werden an diesem Tag TROTZDEM eingelesen!";
            s = s + "\rWollen Sie mit dem Einlesen der Daten dennoch fortfahren?";
            string sCaption = "Doppelte TID!";
            MessageBoxButtons messageButton = MessageBoxButtons.YesNo;
            // Yes keeps the row. No skips only this row, and btnLoadFileClick carries on with the
            // next line.
            DialogResult dr = MessageBox.Show(s, sCaption, messageButton);
            if (dr == DialogResult.Yes)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// alle Resets fuer die Begehung zusammenfassen
        /// </summary>
        private void ResetBegehung()
        {
            bBegehungIO = false;
            bJahrIO = false;
            bGewaesserIO = false;
            bFischArtGefundenIO = false;
            sJahr = string.Empty;
            iJahr = 0;
            // Setting Checked raises CheckStateChanged if the box was unchecked, which rebinds the
            // grid to dataTableImport through cbImportSichtbarChanged.
            cbImportSichtbar.Checked = true;
        }
        #endregion programm routines

        #region control events
        /// <summary>
        /// Datei suchen
        /// </summary>
        private void btnLoadFileClick(object sender, EventArgs e)
        {
            // Counts input lines from 1; SetSpaltenLine uses the number in each of its messages.
            int iZeile = 1;
            StreamReader SR = null;
            this.ResetBegehung();
            btnSave.Visible = false;
            
            // The lookup sets are loaded on the first click and retried on later clicks until both
            // selects succeed.
            if (!bTabellenSpaltenLoad)
            {
                bTabellenSpaltenLoad = this.GetTablesData();
            }

            //Lesen der Textdatei
            DialogResult DR = DialogResult.None;
            // The dialog allows multiple selection, but only FileName, the first chosen file, is
            // read.
            DR = openFileDialog1.ShowDialog();
            try
            {
                if (DR == DialogResult.OK)
                {
                    //Wir haben eine zu bearbeitende Datei ausgewählt
                    //und fangen von vorne an...
                    dataTableImport.Clear();
                    dataTableImportView.Clear();
                    // Both tables are passed by ref, so TbBegehung can replace either one; the
                    // binding source is set after these calls and set again after the read.
                    tbBegehung.InitDataTableColumns(ref dataTableImport);
                    tbBegehung.InitDataTableColumnsView(ref dataTableImportView);
                    this.dataGridViewImportBindingSource.DataSource = this.dataTableImport;
                    this.dataGridViewImport.DataSource = this.dataGridViewImportBindingSource;
                    this.ResetBegehung();
                    this.tbFilePath.Text = openFileDialog1.FileName;
                    // The reader uses the trimmed path from the text box and is closed in finally,
                    // even when a line throws.
                    SR = new StreamReader(this.tbFilePath.Text.Trim());
                    string stsLine = string.Empty;
                    while ((stsLine = SR.ReadLine()) != null)
                    {
                        //Tabs in StringArray machen Aerger, deshalb vorbereiten
                        stsLine = stsLine.Replace('\t', ' ');
                        // Splitting on single spaces means two spaces in a row give an empty
                        // field, which SetDatenZeile then reads as an empty column.
                        string[] sspl = stsLine.Split(' ');
                        // A rejected line only logs, and reading goes on; only an exception
                        // escaping SetSpaltenLine stops the loop.
                        this.SetSpaltenLine(sspl, iZeile++);
                    }//while
                    this.dataGridViewImportBindingSource.DataSource = this.dataTableImport;
                    this.dataGridViewImport.DataSource = this.dataGridViewImportBindingSource;
                    // Save and the view switch appear only after a complete read; if an exception
                    // ends the read, they stay hidden.
                    this.btnSave.Visible = true;
                    this.cbImportSichtbar.Visible = true;
                }//if(DR == DialogResult.OK)
                else
                {
                    // Cancel leaves the earlier tables and grid as they were; finally still runs,
                    // with SR null.
                    return;
                }
            }// try
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\rkonnte nicht gelesen werden. Zeile: " + iZeile.ToString(), "Ein Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                weLogger.LogMessage(this, Logger.STATE.Fatal, "Ein Fehler", ex.Message + "\rkonnte nicht gelesen werden. Zeile: " + iZeile.ToString());
            }
            finally
            {
                if (SR != null)
                {
                    SR.Close();
                }
            }
        }
        /// <summary>
        /// Daten in DB uebernehmen
        /// </summary>
        private void btnSaveClick(object sender, EventArgs e)
        {
            // Saves dataTableImport, not the view table. The return value is taken as the number
            // of rows written, and anything below 1 counts as failure.
            int iRV = this.tbBegehung.UpdateTable(dataTableImport);
            if (iRV < 1)
            {
                MessageBox.Show("Die Datensätze konnten nicht gespeichert werden.", "Ergebnis des Speicherns", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(iRV.ToString() + "\rDatensätze wurden angelegt.", "Speichern erfolgreich", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // The tables are not cleared, so the grid still shows the saved rows; since Save is
            // hidden again, saving once more needs a new load.
            btnSave.Visible = false;
            this.tbFilePath.Text = string.Empty;
        }
        private void cbImportSichtbarChanged(object sender, EventArgs e)
        {
            // Checked shows the rows in database layout; unchecked shows the display layout with
            // species name and water short name.
            if (cbImportSichtbar.Checked == true)
            {
                this.dataGridViewImportBindingSource.DataSource = this.dataTableImport;
                dataGridViewImport.DataSource = this.dataGridViewImportBindingSource;
            }
            else
            {
                this.dataGridViewImportViewBindingSource.DataSource = this.dataTableImportView;
                dataGridViewImport.DataSource = this.dataGridViewImportViewBindingSource;
            }
            dataGridViewImport.Refresh();
        }
        #endregion control events

        #region designer
        /// <summary>
        /// Standard dispose pattern: disposes the designer components only on explicit disposal,
        /// then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The Save button and the view checkbox start hidden until
        /// btnLoadFileClick shows them. The checkbox handler is attached to CheckStateChanged, so
        /// changing Checked in code, as ResetBegehung does, also calls it.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTop = new System.Windows.Forms.Panel();
            this.cbImportSichtbar = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.tbFilePath = new System.Windows.Forms.TextBox();
            this.btnLoadFile = new System.Windows.Forms.Button();
            this.panelGrid = new System.Windows.Forms.Panel();
            this.dataGridViewImport = new System.Windows.Forms.DataGridView();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panelTop.SuspendLayout();
            this.panelGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewImport)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelTop.Controls.Add(this.cbImportSichtbar);
            this.panelTop.Controls.Add(this.btnSave);
            this.panelTop.Controls.Add(this.tbFilePath);
            this.panelTop.Controls.Add(this.btnLoadFile);
            this.panelTop.Location = new System.Drawing.Point(3, 3);
            this.panelTop.Name = ResourceStrings.LookupString(-1298644203);
            this.panelTop.Size = new System.Drawing.Size(836, 100);
            this.panelTop.TabIndex = 0;
            // 
            // cbImportSichtbar
            // 
            this.cbImportSichtbar.AutoSize = true;
            this.cbImportSichtbar.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.cbImportSichtbar.Checked = true;
            this.cbImportSichtbar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbImportSichtbar.Image = ((System.Drawing.Image)(ButtonImages.cr()));
            this.cbImportSichtbar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbImportSichtbar.Location = new System.Drawing.Point(687, 53);
            this.cbImportSichtbar.MaximumSize = new System.Drawing.Size(137, 34);
            this.cbImportSichtbar.MinimumSize = new System.Drawing.Size(137, 34);
            this.cbImportSichtbar.Name = ResourceStrings.LookupString(-1298595874);
            this.cbImportSichtbar.Size = new System.Drawing.Size(137, 34);
            this.cbImportSichtbar.TabIndex = 11;
            this.cbImportSichtbar.Text = ResourceStrings.LookupString(-1298595899);
            this.cbImportSichtbar.UseVisualStyleBackColor = false;
            this.cbImportSichtbar.Visible = false;
            this.cbImportSichtbar.CheckStateChanged += new System.EventHandler(this.cbImportSichtbarChanged);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.btnSave.Image = ((System.Drawing.Image)(ButtonImages.cq()));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(12, 53);
            this.btnSave.Name = ResourceStrings.LookupString(-1298646914);
            this.btnSave.Size = new System.Drawing.Size(96, 34);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = ResourceStrings.LookupString(-1298629640);
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Visible = false;
            this.btnSave.Click += new System.EventHandler(this.btnSaveClick);
            // 
            // tbFilePath
            // 
            this.tbFilePath.Font = new System.Drawing.Font(ResourceStrings.LookupString(-1298629402), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFilePath.Location = new System.Drawing.Point(114, 13);
            this.tbFilePath.MaximumSize = new System.Drawing.Size(524, 34);
            this.tbFilePath.MaxLength = 324;
            this.tbFilePath.MinimumSize = new System.Drawing.Size(124, 34);
            this.tbFilePath.Name = ResourceStrings.LookupString(-1298595923);
            this.tbFilePath.Size = new System.Drawing.Size(524, 22);
            this.tbFilePath.TabIndex = 9;
            // 
            // btnLoadFile
            // 
            this.btnLoadFile.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.btnLoadFile.Image = ((System.Drawing.Image)(ButtonImages.cl()));
            this.btnLoadFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLoadFile.Location = new System.Drawing.Point(12, 13);
            this.btnLoadFile.Name = ResourceStrings.LookupString(-1298595949);
            this.btnLoadFile.Size = new System.Drawing.Size(96, 34);
            this.btnLoadFile.TabIndex = 8;
            this.btnLoadFile.Text = ResourceStrings.LookupString(-1298595962);
            this.btnLoadFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLoadFile.UseVisualStyleBackColor = false;
            this.btnLoadFile.Click += new System.EventHandler(this.btnLoadFileClick);
            // 
            // panelGrid
            // 
            this.panelGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelGrid.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panelGrid.Controls.Add(this.dataGridViewImport);
            this.panelGrid.Location = new System.Drawing.Point(3, 109);
            this.panelGrid.Name = ResourceStrings.LookupString(-1298597773);
            this.panelGrid.Size = new System.Drawing.Size(836, 353);
            this.panelGrid.TabIndex = 1;
            // 
            // dataGridViewImport
            // 
            this.dataGridViewImport.AllowUserToAddRows = false;
            this.dataGridViewImport.AllowUserToDeleteRows = false;
            this.dataGridViewImport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewImport.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnF2;
            this.dataGridViewImport.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewImport.Name = ResourceStrings.LookupString(-1298656407);
            this.dataGridViewImport.Size = new System.Drawing.Size(836, 353);
            this.dataGridViewImport.TabIndex = 0;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = ResourceStrings.LookupString(-1298597787);
            this.openFileDialog1.FileName = ResourceStrings.LookupString(-1298597793);
            this.openFileDialog1.Filter = ResourceStrings.LookupString(-1298597820);
            this.openFileDialog1.InitialDirectory = ResourceStrings.LookupString(-1298597869);
            this.openFileDialog1.Multiselect = true;
            // 
            // UCIxsariaImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.CornflowerBlue;
            this.Controls.Add(this.panelGrid);
            this.Controls.Add(this.panelTop);
            this.Name = ResourceStrings.LookupString(-1298597647);
            this.Size = new System.Drawing.Size(842, 465);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewImport)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion designer
    }
    #endregion class UCIxsariaImport
}
