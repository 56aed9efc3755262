/*
 * Drive the contacts window of HlavniOkno through Ui.Spust, which gets the action that opens it
 * and then one handler for each form or message box that appears, in order. Ui.Ok, Ui.Ano and
 * Ui.Ne answer the boxes, and ui.Zpravy holds their texts for the asserts. Each test starts from
 * Databaze.Obnov() and ends by reading the Kontakt table back.
 */
using System.Windows.Forms;
using Xunit;

namespace GastroSystem.Tests
{
    public class AdresarTests
    {
        public AdresarTests() { Databaze.Obnov(); }

        static System.Action<Form> Kontakt(string typ, string nazev)
        {
            return f =>
            {
                var dialog = (PridatKontaktDialog)f;
                dialog.comboBoxTyp.SelectedItem = typ;
                dialog.textBoxJmeno.Text = nazev;
                // Setting DialogResult on a form shown with ShowDialog closes it with that result.
                f.DialogResult = DialogResult.OK;
            };
        }

        [Fact]
        public void KontaktSePridaUpraviASmaze()
        {
            var okno = new HlavniOkno(Databaze.ConnStr, "Kč", 1);
            DataGridView grid = null;
            int radkuPoPridani = -1;
            var ui = Ui.Spust(() => Ui.Klik(okno, "menuAdresar"),
                f =>
                {
                    grid = Ui.Pole<DataGridView>(f, "dataGridViewKontakty");
                    Ui.Klik(f, "buttonPridat");
                    radkuPoPridani = grid.Rows.Count;
                    Ui.Uprav(grid, 0, 5, "777123456");
                    Ui.Klik(f, "buttonPridat");
                    grid.ClearSelection();
                    // Only row 0 is selected, so buttonVymazat acts on the one contact in the
                    // grid.
                    grid.Rows[0].Selected = true;
                    Ui.Klik(f, "buttonVymazat");
                    f.Close();
                },
                Kontakt("Dodavatel", "Pekárna Novák"), Ui.Ok,
                Ui.Ano, Ui.Ok,
                Kontakt("Odběratel", ""), Ui.Ok, f => f.DialogResult = DialogResult.Cancel,
                Ui.Ok);
            // The second add shows the empty-name error and then needs one more handler, which
            // cancels the dialog, so only one contact is ever written.
            Assert.Equal(new[] {
                "Informace: Přidání uživatele proběhlo úspěšně.",
                "Dotaz: Chcete uložit provedené změny?", "Informace: Úprava uživatele proběhla úspěšně.",
                "Chyba: Název kontaktu není vyplněn.",
                "Informace: Smazání uživatele proběhlo úspěšně." }, ui.Zpravy);
            Assert.Equal(1, radkuPoPridani);
            Assert.Equal("", Databaze.Hodnoty("SELECT nazev FROM Kontakt"));
        }

        [Fact]
        public void UpravaOdmitnutaNeboPrazdnaNezapise()
        {
            Databaze.Prikaz("INSERT INTO Kontakt (typ, nazev, telefon) VALUES ('Dodavatel', 'Mlékárna', '1')");
            var ui = Ui.Spust(() => Ui.Klik(new HlavniOkno(Databaze.ConnStr, "Kč", 1), "menuAdresar"),
                f =>
                {
                    var grid = Ui.Pole<DataGridView>(f, "dataGridViewKontakty");
                    // Ui.Ne declines saving this change, and the empty cell below is refused with
                    // an error, so neither value reaches the table.
                    Ui.Uprav(grid, 0, 5, "2");
                    Ui.Uprav(grid, 0, 2, "");
                    f.Close();
                },
                Ui.Ne, Ui.Ok);
            Assert.Equal(new[] { "Dotaz: Chcete uložit provedené změny?", "Chyba: Tato buňka nesmí být prázdná." }, ui.Zpravy);
            Assert.Equal("Mlékárna 1", Databaze.Hodnoty("SELECT nazev || ' ' || telefon FROM Kontakt"));
        }
    }
}
