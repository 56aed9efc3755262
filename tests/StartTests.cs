/*
 * Covers startup: the login dialog shown by the main window, cancelling it, and the connection
 * test when no database answers. Each test runs a blocking call through Ui.Spust and answers the
 * dialogs and message boxes in order.
 */
using System.Windows.Forms;
using Xunit;

namespace GastroSystem.Tests
{
    public class StartTests
    {
        public StartTests() { Databaze.Obnov(); }

        [Fact]
        public void PrihlaseniOdmitneSpatneHesloAPrazdnyLoginPakOtevreOkno()
        {
            string uzivatel = null;
            // Each of the two failed logins adds one error, acknowledged with Ok, before the
            // correct login opens the window.
            var okno = new HlavniOkno(Databaze.ConnStr, "Kč", 1);
            var ui = Ui.Spust(() => okno.ShowDialog(),
                Ui.Prihlasit("admin", "spatne"), Ui.Ok,
                Ui.Prihlasit("", "admin"), Ui.Ok,
                Ui.Prihlasit("admin", "admin"),
                f => { uzivatel = Ui.Pole<Label>(f, "labelUzivatel").Text; f.Close(); });
            Assert.Equal(new[] { "Chyba: Špatné přihlašovací jméno nebo heslo.", "Chyba: Login není vyplněn." }, ui.Zpravy);
            Assert.Equal("Přihlášen: admin (Administrátor)", uzivatel);
        }

        [Fact]
        public void ZrusenePrihlaseniZavreOkno()
        {
            var okno = new HlavniOkno(Databaze.ConnStr, "Kč", 1);
            Ui.Spust(() => okno.ShowDialog(), f => f.DialogResult = DialogResult.Cancel);
            Assert.False(okno.Visible);
        }

        [Fact]
        public void BezDatabazeHlasiChybu()
        {
            bool vysledek = true;
            // Timeout=3 limits how long the failing connection attempt takes before the error is
            // shown.
            var ui = Ui.Spust(() => vysledek = PripojeniDB.testPripojeni("Host=localhost;Port=1;Database=x;Username=x;Password=x;Timeout=3", true), Ui.Ok);
            Assert.False(vysledek);
            Assert.StartsWith("Chyba: Nepodařilo se připojit k databázi:", ui.Zpravy[0]);
        }
    }
}
