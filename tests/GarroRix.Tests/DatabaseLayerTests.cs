using System;
using System.Data;
using System.IO;
using System.Linq;
using de.talvitra.ixsaria.GarroRix;
using de.talvitra.ixsaria.GarroRix.Properties;
using Xunit;

namespace GarroRix.Tests
{
    public class DatabaseLayerTests
    {
        public DatabaseLayerTests()
        {
            Db.Reset();
        }

        private static DataTable Rows(Func<DataSet, bool> select)
        {
            DataSet ds = new DataSet();
            Assert.True(select(ds));
            return ds.Tables[0];
        }

        private static string[] Report(DataTable table, params string[] columns)
        {
            return table.Rows.Cast<DataRow>().Select(r => string.Join("|", columns.Select(c => Convert.ToString(r[c])))).ToArray();
        }

        [Fact]
        public void InsertedMemberIsStoredEncryptedAndReadBackPlain()
        {
            TbMitglieder tb = new TbMitglieder();
            Assert.True(tb.InsertMitglieder("7", "Fischer", "Fritz", "03.02.1981", "01.01.2015", "geheim", "USER",
                "-", "0", "30159", "Hannover", "Uferweg 2", "1", "1", "5"));

            Assert.Equal("Fischer", Db.Decrypt(Db.Scalar("SELECT M_NACHNAME FROM mitglieder WHERE M_ID = 7")));
            Assert.NotEqual("Fischer", Db.Scalar("SELECT M_NACHNAME FROM mitglieder WHERE M_ID = 7"));
            Assert.Equal("03.02.1981", Db.Scalar("SELECT M_GEBURT FROM mitglieder WHERE M_ID = 7"));
            DataRow row = Rows(ds => tb.SelectMitgliederByID(ds, "7")).Rows[0];
            Assert.Equal("Fritz", row[Resources.Database_TabelSpalteVorname]);
            Assert.Equal("geheim", row[Resources.Database_TabelSpaltePasswort]);
            Assert.Equal(5, row[Resources.Database_SpalteLoginTages]);
        }

        [Fact]
        public void UpdateChangesTheMemberAndPasswordChangeOnlyThePassword()
        {
            TbMitglieder tb = new TbMitglieder();
            Assert.True(tb.UpdateMitglieder("2", "Berg", "Bertram", "03.02.1980", "05.04.2005", "bert", "USER",
                "-", "0", "30161", "Laatzen", "Weg 1", "1", "1", "10"));
            Assert.True(tb.ChangePasswort("2", "neu"));

            Assert.Equal("Laatzen", Db.Scalar("SELECT M_ORT FROM mitglieder WHERE M_ID = 2"));
            Assert.Equal(2L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM mitglieder")));
            DataRow row = Rows(ds => tb.SelectMitgliederByID(ds, "2")).Rows[0];
            Assert.Equal("Bertram", row["M_VORNAME"]);
            Assert.Equal("neu", row["M_PASSWORT"]);
            Assert.False(tb.ChangePasswort("99", "neu"));
        }

        [Fact]
        public void AllMembersStartWithTheirNumberInAscendingOrder()
        {
            Db.AddMember(5, "Adler", "Anton", "a", "USER", 0);
            DataTable members = Rows(ds => new TbMitglieder().SelectMitglieder(ds));

            Assert.Equal(new[] { "1", "2", "5" }, Report(members, "K_Mitgliedsnummer"));
            Assert.Equal(new[] { "1", "2", "5" }, members.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray());
            Assert.Equal(new[] { "Verwalter", "Berg", "Adler" }, Report(members, Resources.COL_NACHNAME));
        }

        [Fact]
        public void SpeciesAndWatersCarryTheirIdsNamesAndCodes()
        {
            Assert.Equal(new[] { "1|Hecht|HE", "2|Zander|ZA" }, Report(Rows(new TbFischart().SelectFischart), "F_ID", "F_Name", "F_KUERZEL"));
            Assert.Equal(new[] { "1|Leine|LEI", "2|Ihme|IHM" }, Report(Rows(new TbGewaesser().SelectGewaesser), Resources.G_ID, Resources.G_NAME, "G_KUERZEL"));
        }

        private static string Date(int year, int month, int day)
        {
            return new DateTime(year, month, day).ToString();
        }

        [Fact]
        public void Report1SumsASpeciesPerWaterInTheDateRange()
        {
            TbBegehung tb = new TbBegehung();
            DataTable all = Rows(ds => tb.Select_TB_Begehung_Report(ds, Date(2019, 12, 31), Date(2022, 1, 1), "1", Resources.AllFischart, "", 1));
            Assert.Equal(new[] { "2|Ihme|Hecht|4|2021", "1|Leine|Hecht|5|2020" }, Report(all, "G_ID", "G_NAME", "F_NAME", "BG_ANZAHL", "B_MaxDatum"));
            DataTable leine = Rows(ds => tb.Select_TB_Begehung_Report(ds, Date(2020, 5, 10), Date(2021, 1, 1), "1", "1", "", 1));
            Assert.Equal(new[] { "Leine|Hecht|3" }, Report(leine, "G_NAME", "F_NAME", "BG_ANZAHL"));
        }

        [Fact]
        public void Report2AndReport5AreOneMembersCatches()
        {
            TbBegehung tb = new TbBegehung();
            DataTable report2 = Rows(ds => tb.Select_TB_Begehung_Report(ds, Date(2019, 1, 1), Date(2022, 1, 1), "1", Resources.AllFischart, "2", 2));
            Assert.Equal(new[] { "2|Leine|Hecht|3|2020" }, Report(report2, "K_Mitgliedsnummer", "G_NAME", "F_NAME", "BG_ANZAHL", "B_MaxDatum"));

            DataTable report5 = Rows(ds => tb.Select_TB_Begehung_Report(ds, Date(2019, 1, 1), Date(2022, 1, 1), "1", Resources.AllFischart, "1", 5));
            Assert.Equal(new[] { "1|Ihme|Hecht|4", "1|Leine|Hecht|2", "1|Leine|Zander|1" }, Report(report5, "K_Mitgliedsnummer", "G_NAME", "F_NAME", "BG_ANZAHL"));
        }

        [Fact]
        public void Report3OfAYearIsCompletedByMergeBegehung()
        {
            TbBegehung tb = new TbBegehung();
            DataSet ds = new DataSet();
            Assert.True(tb.Select_TB_Begehung_Report3(ds, "2020"));
            Assert.All(Report(ds.Tables[0], "BG_ANZAHL"), count => Assert.Equal("0", count));

            Assert.True(tb.MergeBegehung(ds, "2020"));
            Assert.Equal(new[] { "Leine|2", "Leine|3", "Leine|1" }, Report(ds.Tables[0], "G_NAME", "BG_ANZAHL"));
        }

        [Fact]
        public void Report4OfAWaterIsCompletedByMergeBegehungGewaesser()
        {
            TbBegehung tb = new TbBegehung();
            DataSet ds = new DataSet();
            Assert.True(tb.Select_TB_Begehung_Report4(ds, "2019", "2021", "1"));
            Assert.Equal(new[] { "Hecht|5", "Zander|1" }, Report(ds.Tables[0], "F_NAME", "BG_ANZAHL"));

            Db.AddCatch(1, 1, 2, "2023-01-01", 6);
            Assert.True(tb.MergeBegehungGewaesser(ds, "1"));
            Assert.Equal(new[] { "Hecht|5", "Zander|7" }, Report(ds.Tables[0], "F_NAME", "BG_ANZAHL"));
        }

        [Fact]
        public void DuplicateCheckAnswersOnlyForAnExistingRecord()
        {
            TbBegehung tb = new TbBegehung();
            Assert.NotEqual(string.Empty, tb.Select_TB_Begehung("1", "1", "1", "2020", Date(2020, 5, 10)));
            Assert.Equal(string.Empty, tb.Select_TB_Begehung("1", "1", "1", "2020", Date(2020, 5, 11)));
        }

        [Fact]
        public void RecordsOfAMembersDayOrYear()
        {
            TbBegehung tb = new TbBegehung();
            DataTable dt = new DataTable();
            Assert.Equal(1, tb.Select_TB_Begehung_Erfassung(ref dt, "1", Date(2020, 6, 1), false));
            dt = new DataTable();
            Assert.Equal(2, tb.Select_TB_Begehung_Erfassung(ref dt, "1", Date(2020, 12, 24), true));
        }

        [Fact]
        public void CatchIsInsertedAndDeleted()
        {
            TbBegehung tb = new TbBegehung();
            Assert.True(tb.InsertBegehung("2", "2", "2", "2022", Date(2022, 3, 4), "", "1.5", "2", "Test"));
            object id = Db.Scalar("SELECT BG_ID FROM begehung WHERE M_ID = 2 AND G_ID = 2");
            Assert.Null(Db.Scalar("SELECT BG_LAENGE FROM begehung WHERE BG_ID = @id", "@id", id) as int?);

            Assert.True(tb.DeleteBegehung(id.ToString()));
            Assert.Null(Db.Scalar("SELECT BG_ID FROM begehung WHERE BG_ID = @id", "@id", id));
        }

        [Fact]
        public void DatabaseListsTablesAndSelectsDecryptedMemberRows()
        {
            Database db = new Database();
            DataTable tables = new DataTable();
            Assert.True(db.GetTables(ref tables));
            Assert.Contains("mitglieder", tables.Rows.Cast<DataRow>().Select(r => r[0].ToString()));

            DataSet ds = new DataSet();
            Assert.True(db.SelectTable("mitglieder", ds));
            Assert.Equal(new[] { "Verwalter", "Berg" }, Report(ds.Tables[1], "M_NACHNAME"));
        }

        [Fact]
        public void ConnectionSettingsValidateSaveAndLoad()
        {
            ConnectionSettings settings = ConnectionSettings.GetInstance();
            Assert.True(settings.LoadSettings());
            Assert.True(settings.ValidateSettings());
            Assert.Contains("port=3306", settings.GetConnectionString().ToLowerInvariant());

            settings.SetServer("127.0.0.1");
            settings.SaveSettings();
            settings.SetServer("");
            Assert.False(settings.ValidateSettings());
            Assert.True(settings.LoadSettings());
            Assert.Equal("127.0.0.1", settings.GetServer());
            Assert.True(new Database().CheckDatabaseConnection());

            settings.SetServer("localhost");
            settings.SaveSettings();
        }

        [Fact]
        public void ExporterWritesEveryTableAsHtml()
        {
            DataSet ds = new DataSet();
            DataTable table = ds.Tables.Add("Fang");
            table.Columns.Add("Name");
            table.Rows.Add("Hecht & <Zander>");
            string file = Path.GetTempFileName();

            HtmlExporter.ExportToFile(ds, file);

            string html = File.ReadAllText(file);
            Assert.Contains("<th>Name</th>", html);
            Assert.Contains("<td>Hecht &amp; &lt;Zander&gt;</td>", html);
        }

        [Fact]
        public void EncryptionRoundTripsAndFailsOnForeignText()
        {
            XMLEncryptor crypt = new XMLEncryptor(CryptoKeys.EncryptionKey, CryptoKeys.EncryptionIv);
            DataTable dt = new DataTable();
            dt.Columns.Add("M_NACHNAME");
            dt.Columns.Add("M_ORT");
            dt.Rows.Add("Müller", "Hannover");

            Assert.True(crypt.EncryptDataTableMitglieder(dt));
            Assert.NotEqual("Müller", dt.Rows[0]["M_NACHNAME"]);
            Assert.Equal("Hannover", dt.Rows[0]["M_ORT"]);
            Assert.True(crypt.DecryptDataTableMitglieder(dt));
            Assert.Equal("Müller", dt.Rows[0]["M_NACHNAME"]);
            Assert.False(crypt.DecryptDataTableMitglieder(dt));
        }

        [Fact]
        public void DateTextOfTheCultureBecomesSqlDate()
        {
            Assert.Equal("2020-05-10 13:14:15", DataHelpers.ConvertDateFormat(new DateTime(2020, 5, 10, 13, 14, 15).ToString()));
        }
    }
}
