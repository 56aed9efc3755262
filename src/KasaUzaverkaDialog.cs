/*
 * Builds a read-only summary of one till closing from a UzaverkaDetail. Each call to radek adds a
 * caption label and a bold value label, and the two-column TableLayoutPanel sets them side by
 * side, one pair per row. Amounts are formatted with N2 and followed by the currency text; each
 * open-bill line adds the number of open bills in brackets.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GastroSystem
{
    /// <summary>
    /// Shows a till closing: its period, the takings and the sums of closed and open bills of the
    /// běžné, vnitřní and storno kinds, with the number of open ones. nova marks a closing not yet
    /// saved; UzaverkyDialog shows saved ones and passes false.
    /// </summary>
    public class KasaUzaverkaDialog : Form
    {
        private TableLayoutPanel tabulka;
        private Button buttonZavrit;
        private System.ComponentModel.IContainer components = null;

        public KasaUzaverkaDialog(UzaverkaDetail detail, bool nova, string mena)
        {
            InitializeComponent();
            Text = nova ? "Nová uzávěrka pokladny" : "Uzávěrka pokladny";
            // N2 gives two decimals and group separators of the current culture; with mena "Kč",
            // 1234.5 is shown as 1234.50 with those separators, followed by " Kč".
            string f = "{0:N2} " + mena;
            radek("Období:", detail.Od + " - " + detail.Do);
            radek("Tržba celkem:", string.Format(f, detail.CelkovaTrzba));
            radek("Celkem zaplacené účty:", string.Format(f, detail.CelkovaZapS));
            radek("Celkem otevřené účty:", string.Format(f, detail.CelkovaOtvS));
            radek("Běžné účty zaplacené:", string.Format(f, detail.BezneZapS));
            radek("Běžné účty otevřené:", string.Format(f, detail.BezneOtvS) + " (" + detail.BezneOtvPoc + ")");
            radek("Vnitřní účty zaplacené:", string.Format(f, detail.VnitZapS));
            radek("Vnitřní účty otevřené:", string.Format(f, detail.VnitOtvS) + " (" + detail.VnitOtvPoc + ")");
            radek("Storno zaplacené:", string.Format(f, detail.StorZapS));
            radek("Storno otevřené:", string.Format(f, detail.StorOtvS) + " (" + detail.StorOtvPoc + ")");
        }

        /// <summary>
        /// Rows appear in the order of the calls, because the panel fills its cells left to right,
        /// row by row.
        /// </summary>
        void radek(string popis, string hodnota)
        {
            tabulka.Controls.Add(new Label { AutoSize = true, Text = popis });
            tabulka.Controls.Add(new Label { AutoSize = true, Text = hodnota, Font = new Font(Font, FontStyle.Bold) });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Zavrit is both the accept and the cancel button, so Enter and Esc both close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            tabulka = new TableLayoutPanel();
            buttonZavrit = new Button();
            SuspendLayout();
            tabulka.ColumnCount = 2;
            tabulka.Location = new Point(12, 12);
            tabulka.Name = "tabulka";
            tabulka.Size = new Size(480, 260);
            buttonZavrit.DialogResult = DialogResult.Cancel;
            buttonZavrit.Location = new Point(400, 282);
            buttonZavrit.Name = "buttonZavrit";
            buttonZavrit.Size = new Size(92, 30);
            buttonZavrit.Text = "Zavřít";
            AcceptButton = buttonZavrit;
            CancelButton = buttonZavrit;
            ClientSize = new Size(504, 324);
            Controls.Add(tabulka);
            Controls.Add(buttonZavrit);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "KasaUzaverkaDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
