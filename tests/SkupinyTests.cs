/*
 * Drives the group editor dialog against a freshly reset database and checks the messages shown
 * and the rows left behind. Each test passes one action that clicks through the open form, plus a
 * list of answers given in the order its prompts appear. Values read mid-run are stored in locals
 * and asserted after the dialog returns.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace GastroSystem.Tests
{
    public class SkupinyTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test starts from the state
        /// Databaze.Obnov restores.
        /// </summary>
        public SkupinyTests() { Databaze.Obnov(); }

        /// <summary>
        /// Builds a prompt answer that types a name and confirms with OK; the empty name triggers
        /// the validation error.
        /// </summary>
        static Action<Form> Nazev(string pole, string nazev)
        {
            return f => { Ui.Pole<TextBox>(f, pole).Text = nazev; f.DialogResult = DialogResult.OK; };
        }

        static Ui Skupiny(Action<Form> akce, params Action<Form>[] odpovedi)
        {
            return Ui.Dialog("menuSkupiny", akce, odpovedi);
        }

        /// <summary>
        /// The grid selection is cleared after the group is chosen. With the default radek of -1 no
        /// subgroup stays selected, and 0 or more selects just that row.
        /// </summary>
        static void Vyber(Form f, string skupina, int radek = -1)
        {
            Ui.Pole<ComboBox>(f, "comboBoxSkupiny").SelectedItem = skupina;
            var grid = Ui.Pole<DataGridView>(f, "dataGridView1");
            grid.ClearSelection();
            if (radek >= 0) grid.Rows[radek].Selected = true;
        }

        [Fact]
        public void SkupinyAPodskupinySePridajiPrejmenujiPresunouASmazou()
        {
            // Subgroups of another group named like the groups renamed and deleted below.
            Databaze.Prikaz("INSERT INTO Touch_polozka (barva, cislo, id_touch, id_skupina) VALUES (1, 1, 1, 2);" +
                "INSERT INTO Skupina (id, nazev, typ, id_predek) VALUES (50, 'Ostatní', 'Skupina', NULL), (51, 'Nápoje', 'Podskupina', 50), (52, 'Jídla', 'Podskupina', 50)");
            string skupinyPoPridani = null, podskupiny = null;
            var ui = Skupiny(f =>
                {
                    var combo = Ui.Pole<ComboBox>(f, "comboBoxSkupiny");
                    // The first add gets the empty name, the error and then Nápoje on the retry.
                    // The second add gets Jídla, so the combo lists three top-level groups, while
                    // the seeded subgroups with the same names stay out of it.
                    Ui.Klik(f, "buttonPridat");
                    Ui.Klik(f, "buttonPridat");
                    skupinyPoPridani = string.Join(",", new System.Collections.ArrayList(combo.Items).ToArray());
                    Vyber(f, "Nápoje");
                    Ui.Klik(f, "buttonPrejmenovat");
                    Vyber(f, "Pití");
                    Ui.Klik(f, "buttonAddChild");
                    Ui.Klik(f, "buttonAddChild");
                    var grid = Ui.Pole<DataGridView>(f, "dataGridView1");
                    podskupiny = grid.Rows[0].Cells[1].Value + "," + grid.Rows[1].Cells[1].Value + "," + grid.Rows[1].Cells[2].Value;
                    // This edit to Pivo is pending when the save question comes up, and the first
                    // Ui.Ano confirms it before the move dialog opens.
                    Ui.Uprav(grid, 0, 1, "Pivo");
                    Vyber(f, "Pití", 1);
                    // Moves Vína, in row 1, under Jídla, so deleting Jídla later removes it as
                    // well.
                    Ui.Klik(f, "buttonEditParent");
                    Vyber(f, "Pití", 0);
                    Ui.Klik(f, "buttonDelChild");
                    Vyber(f, "Jídla");
                    // The touch item pointing at group 2 is gone after this delete, as the count
                    // of zero shows.
                    Ui.Klik(f, "buttonSmazat");
                },
                Nazev("textBoxNazev", ""), Ui.Ok, Nazev("textBoxNazev", "Nápoje"), Nazev("textBoxNazev", "Jídla"),
                Nazev("textBoxNazevNew", "Pití"),
                Nazev("textBoxNazev", "Piva"), Nazev("textBoxNazev", "Vína"),
                Ui.Ano,
                f => { Ui.Pole<ComboBox>(f, "comboBoxNova").SelectedItem = "Jídla"; f.DialogResult = DialogResult.OK; },
                Ui.Ano);
            Assert.Equal(new[] { "Chyba: Název není vyplněn.", "Dotaz: Chcete uložit provedené změny?", "Mazání skupiny: Opravdu chcete smazat tuto skupinu a její podskupiny?" }, ui.Zpravy);
            Assert.Equal("Ostatní,Nápoje,Jídla", skupinyPoPridani);
            Assert.Equal("Piva,Vína,Podskupina", podskupiny);
            // Ordered by id, the renamed Pití comes before the seeded ids 50 to 52. Those survive
            // even though they share names with the groups that were renamed and deleted.
            Assert.Equal("Pití Skupina|Ostatní Skupina|Nápoje Podskupina|Jídla Podskupina", Databaze.Hodnoty("SELECT nazev || ' ' || typ FROM Skupina ORDER BY id"));
            Assert.Equal("0", Databaze.Hodnoty("SELECT count(*) FROM Touch_polozka"));
        }

        /// <summary>
        /// First asserts the name=checked list built from columns 2 and 0 of every row. It then
        /// flips the checkbox in each listed row and saves; with no indices it only checks and
        /// saves.
        /// </summary>
        static Action<Form> Zaskrtni(string vysledek, params int[] radky)
        {
            return f =>
            {
                var grid = Ui.Pole<DataGridView>(f, "dataGV");
                string stav = "";
                foreach (DataGridViewRow r in grid.Rows) stav += r.Cells[2].Value + "=" + r.Cells[0].Value + " ";
                Assert.Equal(vysledek, stav.Trim());
                foreach (int i in radky) grid.Rows[i].Cells[0].Value = !(bool)grid.Rows[i].Cells[0].Value;
                Ui.Klik(f, "buttonUlozit");
            };
        }

        [Fact]
        public void SortimentSkupinyAPodskupinySeZaskrtneAOdskrtne()
        {
            Databaze.Prikaz("INSERT INTO Skupina (nazev, typ) VALUES ('Pití', 'Skupina'); INSERT INTO Skupina (nazev, typ, id_predek) VALUES ('Piva', 'Podskupina', 1);" +
                "INSERT INTO Sortiment (typ, nazev, varianta, id_skupina) VALUES ('Nápoj', 'Pivo', false, 2), ('Nápoj', 'Kofola', false, NULL), ('Nápoj', 'Voda', false, NULL)");
            string poUlozeni = null;
            // Pivo belongs to the subgroup Piva, so it shows as unchecked for Pití. Checking
            // Kofola and Voda sets them to 1 ('2|1|1'). The second round puts Voda back to NULL,
            // and the subgroup view then shows only Pivo checked.
            Skupiny(f =>
                {
                    Vyber(f, "Pití");
                    Ui.Klik(f, "buttonSelectSortSkup");
                    poUlozeni = Databaze.Hodnoty("SELECT coalesce(id_skupina, 0) FROM Sortiment ORDER BY id");
                    Ui.Klik(f, "buttonSelectSortSkup");
                    Vyber(f, "Pití", 0);
                    Ui.Klik(f, "buttonSelectSortChild");
                },
                Zaskrtni("Pivo=False Kofola=False Voda=False", 1, 2),
                Zaskrtni("Pivo=False Kofola=True Voda=True", 2),
                Zaskrtni("Pivo=True Kofola=False Voda=False"));
            Assert.Equal("2|1|1", poUlozeni);
            Assert.Equal("2|1|0", Databaze.Hodnoty("SELECT coalesce(id_skupina, 0) FROM Sortiment ORDER BY id"));
        }
    }
}
