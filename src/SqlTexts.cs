using MySql.Data.MySqlClient;

namespace de.talvitra.ixsaria.GarroRix
{
    /// <summary>
    /// Erstellt einen Befehl, dessen Werte als Parameter übergeben werden.
    /// </summary>
    internal static class SqlCommandText
    {
        /// <param name="sql">Der Befehlstext.</param>
        /// <param name="namesAndValues">Abwechselnd Parametername und Wert.</param>
        internal static MySqlCommand Create(string sql, params object[] namesAndValues)
        {
            MySqlCommand cmd = new MySqlCommand(sql);
            for (int i = 0; i < namesAndValues.Length; i += 2)
                cmd.Parameters.AddWithValue((string)namesAndValues[i], namesAndValues[i + 1]);
            return cmd;
        }
    }

    /// <summary>
    /// SQL der Tabelle begehung (TbBegehung).
    /// </summary>
    public static class SqlBegehung
    {
        public const string TableName = "begehung";
        public const string DataSetIsNull = "DataSet ist null";

        // Summe der Fänge je Gewässer und Fischart im Zeitraum; G_ID, F_ID und M_ID werden mit LIKE
        // verglichen, so dass Resources.AllFischart ("%") für alle steht.
        private const string ReportColumns =
            "b.G_ID, g.G_BEZEICHNUNG AS G_NAME, f.F_BEZEICHNUNG AS F_NAME, SUM(b.BG_ANZAHL) AS BG_ANZAHL, YEAR(MAX(b.BG_DATUM)) AS B_MaxDatum";
        private const string ReportFrom =
            " FROM begehung b JOIN gewaesser g ON g.G_ID = b.G_ID JOIN fischart f ON f.F_ID = b.F_ID" +
            " WHERE b.BG_DATUM > @VON AND b.BG_DATUM < @BIS AND b.G_ID LIKE @G_ID";
        private const string ReportGroup = " b.G_ID, g.G_BEZEICHNUNG, f.F_BEZEICHNUNG ORDER BY";

        public static MySqlCommand TbBegehung_Delete(string ID)
        {
            return SqlCommandText.Create("DELETE FROM begehung WHERE BG_ID = @ID", "@ID", ID);
        }

        public static MySqlCommand TbBegehung_Insert(string M_ID, string G_ID, string F_ID, string BG_JAHR, string BG_DATUM, string BG_LAENGE, string BG_GEWICHT, string BG_ANZAHL, string BG_BEMERKUNG)
        {
            return SqlCommandText.Create(
                "INSERT INTO begehung (M_ID, G_ID, F_ID, BG_JAHR, BG_DATUM, BG_LAENGE, BG_GEWICHT, BG_ANZAHL, BG_BEMERKUNG)" +
                " VALUES (@M_ID, @G_ID, @F_ID, @BG_JAHR, @BG_DATUM, NULLIF(@BG_LAENGE, ''), NULLIF(@BG_GEWICHT, ''), NULLIF(@BG_ANZAHL, ''), @BG_BEMERKUNG)",
                "@M_ID", M_ID, "@G_ID", G_ID, "@F_ID", F_ID, "@BG_JAHR", BG_JAHR, "@BG_DATUM", BG_DATUM,
                "@BG_LAENGE", BG_LAENGE, "@BG_GEWICHT", BG_GEWICHT, "@BG_ANZAHL", BG_ANZAHL, "@BG_BEMERKUNG", BG_BEMERKUNG);
        }

        // Gibt es diese Begehung schon?
        public static MySqlCommand TbBegehung_Select(string M_ID, string G_ID, string F_ID, string BG_JAHR, string BG_DATUM)
        {
            return SqlCommandText.Create(
                "SELECT BG_ID FROM begehung WHERE M_ID = @M_ID AND G_ID = @G_ID AND F_ID = @F_ID AND BG_JAHR = @BG_JAHR AND BG_DATUM = @BG_DATUM",
                "@M_ID", M_ID, "@G_ID", G_ID, "@F_ID", F_ID, "@BG_JAHR", BG_JAHR, "@BG_DATUM", BG_DATUM);
        }

        // Die Begehungen eines Mitglieds an diesem Tag oder in dessen Jahr
        public static MySqlCommand TbBegehung_Select(string M_ID, string BG_DATUM, bool year)
        {
            return SqlCommandText.Create(
                "SELECT * FROM begehung WHERE M_ID = @M_ID AND " + (year ? "BG_JAHR = YEAR(@BG_DATUM)" : "DATE(BG_DATUM) = DATE(@BG_DATUM)"),
                "@M_ID", M_ID, "@BG_DATUM", BG_DATUM);
        }

        public static MySqlCommand TbBegehung_Report1(string sDatumVon, string sDatumBis, string F_ID, string G_ID)
        {
            return SqlCommandText.Create(
                "SELECT " + ReportColumns + ReportFrom + " AND b.F_ID LIKE @F_ID GROUP BY" + ReportGroup + " G_NAME, F_NAME",
                "@VON", sDatumVon, "@BIS", sDatumBis, "@F_ID", F_ID, "@G_ID", G_ID);
        }

        public static MySqlCommand TbBegehung_Report2(string M_ID, string sDatumVon, string sDatumBis, string F_ID, string G_ID)
        {
            return SqlCommandText.Create(
                "SELECT b.M_ID AS K_Mitgliedsnummer, " + ReportColumns + ReportFrom + " AND b.F_ID LIKE @F_ID AND b.M_ID LIKE @M_ID GROUP BY b.M_ID," + ReportGroup + " K_Mitgliedsnummer, G_NAME, F_NAME",
                "@M_ID", M_ID, "@VON", sDatumVon, "@BIS", sDatumBis, "@F_ID", F_ID, "@G_ID", G_ID);
        }

        // Wie Bericht 2, für alle Fischarten
        public static MySqlCommand TbBegehung_Report5(string M_ID, string sDatumVon, string sDatumBis, string F_ID, string G_ID)
        {
            return SqlCommandText.Create(
                "SELECT b.M_ID AS K_Mitgliedsnummer, " + ReportColumns + ReportFrom + " AND b.M_ID LIKE @M_ID GROUP BY b.M_ID," + ReportGroup + " K_Mitgliedsnummer, G_NAME, F_NAME",
                "@M_ID", M_ID, "@VON", sDatumVon, "@BIS", sDatumBis, "@G_ID", G_ID);
        }

        // Die Begehungen eines Jahres je Gewässer; BG_ANZAHL füllt MergeBegehung aus Bericht 4
        public static MySqlCommand TbBegehung_Report3(string sYear)
        {
            return SqlCommandText.Create(
                "SELECT b.BG_ID AS ID, b.G_ID, g.G_BEZEICHNUNG AS G_NAME, 0 AS BG_ANZAHL FROM begehung b JOIN gewaesser g ON g.G_ID = b.G_ID" +
                " WHERE b.BG_JAHR = @JAHR ORDER BY G_NAME, b.BG_DATUM",
                "@JAHR", sYear);
        }

        public static MySqlCommand TbBegehung_Report4(string sYear)
        {
            return SqlCommandText.Create("SELECT BG_ID AS ID, BG_ANZAHL FROM begehung WHERE BG_JAHR = @JAHR", "@JAHR", sYear);
        }

        // Summe je Fischart eines Gewässers zwischen den Jahren (ausschließlich)
        public static MySqlCommand TbBegehung_Report4(string sVonYear, string sBisYear, string sG_ID)
        {
            return SqlCommandText.Create(
                "SELECT f.F_BEZEICHNUNG AS F_NAME, SUM(b.BG_ANZAHL) AS BG_ANZAHL FROM begehung b JOIN fischart f ON f.F_ID = b.F_ID" +
                " WHERE b.G_ID = @G_ID AND b.BG_JAHR > @VON AND b.BG_JAHR < @BIS GROUP BY f.F_BEZEICHNUNG ORDER BY F_NAME",
                "@G_ID", sG_ID, "@VON", sVonYear, "@BIS", sBisYear);
        }

        // Summe je Gewässer und Fischart
        public static string TbBegehung_Report4()
        {
            return "SELECT b.G_ID, f.F_BEZEICHNUNG AS F_NAME, SUM(b.BG_ANZAHL) AS BG_ANZAHL FROM begehung b JOIN fischart f ON f.F_ID = b.F_ID GROUP BY b.G_ID, f.F_BEZEICHNUNG";
        }
    }

    /// <summary>
    /// SQL der Tabelle fischart (TbFischart).
    /// </summary>
    public static class SqlFischart
    {
        public const string TableName = "fischart";
        public const string DataSetIsNull = "DataSet ist null";

        public static string TbFischart_Select()
        {
            return "SELECT F_ID, F_KUERZEL, F_BEZEICHNUNG AS F_NAME, F_BEMERKUNG FROM fischart ORDER BY F_ID";
        }
    }

    /// <summary>
    /// SQL der Tabelle gewaesser (TbGewaesser).
    /// </summary>
    public static class SqlGewaesser
    {
        public const string TableName = "gewaesser";
        public const string DataSetIsNull = "DataSet ist null";

        public static string TbGewaesser_Select()
        {
            return "SELECT G_ID, B_ID, G_KUERZEL, G_BEZEICHNUNG AS G_NAME FROM gewaesser ORDER BY G_ID";
        }
    }

    /// <summary>
    /// SQL der Tabelle mitglieder (TbMitglieder). Datumswerte als Text im Format Resources.FORMAT_TS_DE.
    /// </summary>
    public static class SqlMitglieder
    {
        public const string TableName = "mitglieder";
        public const string SqlWhereClause = " WHERE M_ID = @M_ID";

        private const string MemberValues =
            "M_NACHNAME = @M_NACHNAME, M_VORNAME = @M_VORNAME, M_GEBURT = @M_GEBURT," +
            " M_MITGLIED_SEIT = @M_MITGLIED_SEIT, M_PASSWORT = @M_PASSWORT, M_PERMISSION = @M_PERMISSION," +
            " M_EMAIL = @M_EMAIL, M_TELEFON = @M_TELEFON, M_PLZ = @M_PLZ, M_ORT = @M_ORT, M_STRASSE = @M_STRASSE," +
            " M_AKTIV = @M_AKTIV, M_MALE = @M_MALE, M_DELAY = @M_DELAY";

        public static MySqlCommand BuildSelectByIdStatement(string mid)
        {
            return SqlCommandText.Create(
                "SELECT M_ID, M_NACHNAME, M_VORNAME, M_PASSWORT, M_PERMISSION, M_AKTIV, M_DELAY FROM mitglieder" + SqlWhereClause,
                "@M_ID", mid);
        }

        public static string GetSelectStatement()
        {
            return "SELECT M_ID AS K_Mitgliedsnummer, mitglieder.* FROM mitglieder ORDER BY M_ID";
        }

        public static MySqlCommand BuildUpdateStatement(string mid, string nachname, string vorname, string gebdate, string mdate, string passwd, string permission,
            string mail, string telefon, string plz, string ort, string strasse, string active, string male, string delay)
        {
            return Member("UPDATE mitglieder SET " + MemberValues + SqlWhereClause,
                mid, nachname, vorname, gebdate, mdate, passwd, permission, mail, telefon, plz, ort, strasse, active, male, delay);
        }

        public static MySqlCommand BuildInsertStatement(string mid, string nachname, string vorname, string gebdate, string mdate, string passwd, string permission,
            string mail, string telefon, string plz, string ort, string strasse, string active, string male, string delay)
        {
            return Member("INSERT INTO mitglieder SET M_ID = @M_ID, " + MemberValues,
                mid, nachname, vorname, gebdate, mdate, passwd, permission, mail, telefon, plz, ort, strasse, active, male, delay);
        }

        public static MySqlCommand BuildChangePasswortStatement(string newpasswd, string mid)
        {
            return SqlCommandText.Create("UPDATE mitglieder SET M_PASSWORT = @M_PASSWORT" + SqlWhereClause, "@M_PASSWORT", newpasswd, "@M_ID", mid);
        }

        private static MySqlCommand Member(string sql, string mid, string nachname, string vorname, string gebdate, string mdate, string passwd, string permission,
            string mail, string telefon, string plz, string ort, string strasse, string active, string male, string delay)
        {
            return SqlCommandText.Create(sql,
                "@M_ID", mid, "@M_NACHNAME", nachname, "@M_VORNAME", vorname, "@M_GEBURT", gebdate, "@M_MITGLIED_SEIT", mdate,
                "@M_PASSWORT", passwd, "@M_PERMISSION", permission, "@M_EMAIL", mail, "@M_TELEFON", telefon, "@M_PLZ", plz,
                "@M_ORT", ort, "@M_STRASSE", strasse, "@M_AKTIV", active, "@M_MALE", male, "@M_DELAY", delay);
        }
    }
}
