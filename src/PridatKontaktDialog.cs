using System.Windows.Forms;
using System.Data.SqlClient;

namespace GastroSystem
{
    /// <summary>
    /// Formulář pro přidání řádku s kontaktem k databázi.
    /// </summary>
    public partial class PridatKontaktDialog : Form
    {
       /// <summary>
        /// Zavolá se metoda pro vypsání položek typu kontaktu.
        /// </summary>
        public PridatKontaktDialog()
        {
            InitializeComponent();
            foreach (var polozka in TypKontakt.Polozky)
            {
                comboBoxTyp.Items.Add(polozka);
            }
        }

        /// <summary>
        /// Zajištění povinného vyplnění všech textových polí.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            // Storno and the window's close button both give Cancel, so the dialog can always be
            // left without the checks.
            if (e.Cancel || this.DialogResult == DialogResult.Cancel)
            {
                return;
            }

            // Closing stays blocked until both required fields pass, so OK never reaches the
            // caller with them empty.
            e.Cancel = true;

            /* Je ComboBox prázdný? */
            if (comboBoxTyp.SelectedItem == null)
            {
                Hlaseni.Chyba("Typ kontaktu není vybrán.",comboBoxTyp);
                return;
            }

            /* Je textbox názvu firmy vyplněný? */
            if (string.IsNullOrEmpty(textBoxJmeno.Text))
            {
                Hlaseni.Chyba("Název kontaktu není vyplněn.",textBoxJmeno);
                return;
            }
            e.Cancel = false;

         }
    }
}
