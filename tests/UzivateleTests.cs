/*
 * Tests user handling in the main window opened by Ui.Hlavni: logging in another user, switching
 * users, changing a password, logging out, editing a user and creating an account. The constructor
 * resets the database and adds the user cisnik, with the password stored as the SHA1 hash that
 * Sha1 rebuilds for the assertions. Aktivni reads the label that names the active user, which
 * shows who is logged in at each step.
 */
using System.Windows.Forms;
using Xunit;

namespace GastroSystem.Tests
{
    public class UzivateleTests
    {
        public UzivateleTests()
        {
            Databaze.Obnov();
            // Values go in table column order. The editing test reads them back as jmeno, role,
            // prava and heslo, starting from rights 1.
            Databaze.Prikaz("INSERT INTO Uzivatel VALUES ('cisnik', @p0, 'Jan', 'Číšník', 1)",
                Sifrovani.ComputeHash("heslo", new System.Security.Cryptography.SHA1CryptoServiceProvider()));
        }

        static string Sha1(string text)
        {
            return Sifrovani.ComputeHash(text, new System.Security.Cryptography.SHA1CryptoServiceProvider());
        }

        static string Aktivni(Form f) { return Ui.Pole<Label>(f, "labelUzivatel").Text; }

        [Fact]
        public void DalsiUzivatelSePrihlasiAPrepneSe()
        {
            string poPrihlaseni = null, poPrepnuti = null;
            var ui = Ui.Hlavni(f =>
                {
                    // Once cisnik logs in he is the active user. Switching lists both logins, a
                    // first OK with nothing chosen gives the 'not selected' error, and the retry
                    // picks admin.
                    Ui.Klik(f, "menuPrihlasitDalsiho");
                    poPrihlaseni = Aktivni(f);
                    Ui.Klik(f, "menuPrepnout");
                    poPrepnuti = Aktivni(f);
                },
                Ui.Prihlasit("cisnik", "heslo"),
                f =>
                {
                    var loginy = Ui.Pole<ComboBox>(f, "comboBoxLogin");
                    Assert.Equal(new object[] { "admin", "cisnik" }, new System.Collections.ArrayList(loginy.Items).ToArray());
                    f.DialogResult = DialogResult.OK;
                },
                Ui.Ok,
                f => { Ui.Pole<ComboBox>(f, "comboBoxLogin").SelectedItem = "admin"; f.DialogResult = DialogResult.OK; });
            Assert.Equal(new[] { "Chyba: Uživatel není vybrán." }, ui.Zpravy);
            Assert.Equal("Přihlášen: cisnik (Jan)", poPrihlaseni);
            Assert.Equal("Přihlášen: admin (Administrátor)", poPrepnuti);
        }

        /// <summary>
        /// Fills the old password, the new one and its repetition, then confirms. The three uses
        /// produce the wrong-old error, the mismatch error and then the change.
        /// </summary>
        static System.Action<Form> Heslo(string stare, string nove, string znovu)
        {
            return f =>
            {
                Ui.Pole<TextBox>(f, "textBoxHeslo").Text = stare;
                Ui.Pole<TextBox>(f, "textBoxHesloNew").Text = nove;
                Ui.Pole<TextBox>(f, "textBoxHesloNew2").Text = znovu;
                f.DialogResult = DialogResult.OK;
            };
        }

        [Fact]
        public void ZmenaHeslaPlatiProDalsiPrihlaseniAOdhlaseniVratiPrihlaseni()
        {
            string poOdhlaseni = null;
            var ui = Ui.Hlavni(f =>
                {
                    // After logging out, the old password admin fails and the new one succeeds, so
                    // the label names admin again.
                    Ui.Klik(f, "menuZmenitHeslo");
                    Ui.Klik(f, "menuOdhlasit");
                    poOdhlaseni = Aktivni(f);
                },
                Heslo("spatne", "nove", "nove"), Ui.Ok,
                Heslo("admin", "nove", "jine"), Ui.Ok,
                Heslo("admin", "nove", "nove"),
                Ui.Prihlasit("admin", "admin"), Ui.Ok,
                Ui.Prihlasit("admin", "nove"));
            Assert.Equal(new[] { "Chyba: Zadali jste špatně původní heslo.", "Chyba: Nové heslo a znovu zadané nové heslo není shodné.",
                "Chyba: Špatné přihlašovací jméno nebo heslo." }, ui.Zpravy);
            // The stored value is the SHA1 hash of the new password, not the plain text.
            Assert.Equal(Sha1("nove"), Databaze.Hodnoty("SELECT heslo FROM Uzivatel WHERE login = 'admin'"));
            Assert.Equal("Přihlášen: admin (Administrátor)", poOdhlaseni);
        }

        [Fact]
        public void PosledniOdhlasenyZavreOknoKdyzPrihlaseniZrusi()
        {
            bool otevreno = true;
            // If login is cancelled after the only user logs out, the main window must no longer
            // be visible.
            Ui.Hlavni(f => { Ui.Klik(f, "menuOdhlasit"); otevreno = f.Visible; }, f => f.DialogResult = DialogResult.Cancel);
            Assert.False(otevreno);
        }

        [Fact]
        public void UpravaUzivatelePrepiseJmenoRoliAPrava()
        {
            var ui = Ui.Hlavni(f => Ui.Klik(f, "menuUpravitUzivatele"),
                f =>
                {
                    Ui.Pole<ComboBox>(f, "comboBoxLogin").SelectedItem = "cisnik";
                    // The passwords a and b do not match, which gives the error. On the second
                    // submit both fields are empty, and the old hash remains, as Sha1('heslo') in
                    // the assertion shows. The name and role change, and the rights become 2.
                    Ui.Pole<TextBox>(f, "textBoxHesloNew").Text = "a";
                    Ui.Pole<TextBox>(f, "textBoxHesloNew2").Text = "b";
                    f.DialogResult = DialogResult.OK;
                },
                Ui.Ok,
                f =>
                {
                    Ui.Pole<TextBox>(f, "textBoxHesloNew").Text = "";
                    Ui.Pole<TextBox>(f, "textBoxHesloNew2").Text = "";
                    Ui.Pole<TextBox>(f, "textBoxJmenoNew").Text = "Karel";
                    Ui.Pole<ComboBox>(f, "comboBoxRoleNew").SelectedItem = "Vedoucí";
                    f.DialogResult = DialogResult.OK;
                });
            Assert.Equal(new[] { "Chyba: Heslo a znovu zadané heslo není shodné." }, ui.Zpravy);
            Assert.Equal("Karel Vedoucí 2 " + Sha1("heslo"), Databaze.Hodnoty("SELECT jmeno || ' ' || role || ' ' || prava || ' ' || heslo FROM Uzivatel WHERE login = 'cisnik'"));
        }

        [Fact]
        public void NovyUcetSeZapiseAZobrazi()
        {
            int radku = 0;
            var ui = Ui.Hlavni(f =>
                {
                    // The first Ok submits without a table number and gets the warning, and the
                    // second acknowledges it. The third answer fills in table 5 and Novák, after
                    // which the grid has one row.
                    Ui.Klik(f, "menuNovyUcet");
                    radku = Ui.Pole<DataGridView>(f, "dataGridViewUcty").Rows.Count;
                },
                Ui.Ok, Ui.Ok,
                f =>
                {
                    Ui.Pole<TextBox>(f, "textBoxStul").Text = "5";
                    Ui.Pole<TextBox>(f, "textBoxOsoba").Text = "Novák";
                    f.DialogResult = DialogResult.OK;
                });
            Assert.Equal(new[] { "Varování: Zadejte číslo stolu." }, ui.Zpravy);
            Assert.Equal(1, radku);
            // unnest turns the columns, each cast to text, into rows joined by |. The last value
            // checks that the account was created within the last minute.
            Assert.Equal("Účet na stůl|5|Novák|1|admin|true", Databaze.Hodnoty(
                "SELECT x FROM Ucet, unnest(ARRAY[typ, stul, osoba, id_sklad::text, login, (datum_vznik > now() - interval '1 minute')::text]) x"));
        }
    }
}
