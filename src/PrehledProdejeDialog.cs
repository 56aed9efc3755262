/*
 * Shows a chart of one branch's sales over time, built from stored cash register closures. The
 * constructor loads the branches into the combo box. Picking a branch or clicking a period radio
 * button runs vyberData, which reloads closures through nacistUzaverky and keeps only that
 * branch's ones. For the last week it copies each closure; for six weeks or six months it sums
 * them into the six slots of trzbaAgreg. The Show button then calls zobrazGraf, which only draws
 * from this prepared state, so the chart reflects the branch and period of the last selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace GastroSystem
{
    public class PrehledProdejeDialog : Form
    {
        /// <summary>
        /// Connection string used by every query; each query opens its own connection with it.
        /// </summary>
        private string connString;                  
        /// <summary>
        /// Created anew on each closure load and disposed in that load's finally block.
        /// </summary>
        private SqlDataAdapter Adapter;
        /// <summary>
        /// Currency text appended as a literal to the Y-axis labels.
        /// </summary>
        private string mena;

        private Chart chart1;
        private Button buttonZobraz;
        private Button buttonStorno;
        private GroupBox GroupBox1;
        private RadioButton radioButton6T;
        private RadioButton radioButtonTyden;
        private RadioButton radioButton6M;
        private Label label1;
        private GroupBox groupBox2;
        private ComboBox comboBoxKasa;
        private Label label2;

        // List pro obchodni ustredi
        List<Sklad> sklady = new List<Sklad>();

        // List pro tržby
        List<Uzaverka> uzaverky = new List<Uzaverka>();
        // List pro tržby filtr
        List<Uzaverka> uzaverkyFiltr = new List<Uzaverka>();

        // Tabulka pokladny
        DataTable tabulkaUzav = new DataTable();

        // Pole tržby
        decimal[] trzbaAgreg = new decimal[6];

        public PrehledProdejeDialog(string connStr, string menaP)
        {
            InitializeComponent();

            connString = connStr;               // Ulozeni promenne
            mena = menaP;                       // Ulozeni meny
            // Stays hidden until zobrazGraf finishes a drawing.
            chart1.Visible = false;            // Schovej graf

            // Prvotni vyber
            radioButtonTyden.Checked = true;

            // The week period is already checked at this point, so the vyberData call raised by
            // selecting the first combo item below has a period to work with.
            nacistStrediskaDB();                // Nacteme obchodni strediska

            // With no branches the combo stays empty, and vyberData then returns at once on every
            // event.
            if(sklady.Count > 0)
            {
                foreach (Sklad sklad in sklady)
                    comboBoxKasa.Items.Add(sklad.Nazev);

                // Setting the index raises SelectedIndexChanged, which runs vyberData and loads
                // the first branch's data while the dialog is still being constructed.
                comboBoxKasa.SelectedIndex = 0;
            }
        }

        /*
         * Nacte data prodeje z uzaverek
         * Filtruje data
         * Agreguje data tzn. scita je z intervalu a dela soucty.
         */
        void vyberData()
        {
            // Kopie uzaverky
            Uzaverka tmpUzaverka2;

            // Without a branch in the combo there is nothing to select by.
            if (comboBoxKasa.SelectedItem == null) return;

            // Natazeni dat z db
            if (!nacistUzaverky()) return;

            // Combo items were added from sklady in the same order, so the lookup by name finds
            // the branch; with duplicate names the first match is used.
            int i = sklady.FindIndex(x => x.Nazev == comboBoxKasa.SelectedItem.ToString()); // Ziskani indexu

            // Odstraneni uzaverek jine kasy
            uzaverky.RemoveAll(delegate (Uzaverka x) { return x.IdSklad != sklady[i].ID; });

            // If the load above fails, the method returns before this point and the previous
            // results stay as they were.
            uzaverkyFiltr.Clear();

            // Vyprazdneni pole
            for (int j = 0; j < 6; j++) trzbaAgreg[j] = 0;

            // Last-week mode needs no summing: the query already limited rows to the last seven
            // days, so each closure becomes one chart point.
            if (radioButtonTyden.Checked)
            {
                // Filtrovani dat
                foreach (Uzaverka tmpUzaverka in uzaverky)
                {
                    tmpUzaverka2 = new Uzaverka(tmpUzaverka.ID, tmpUzaverka.Trzba, tmpUzaverka.DatumOd, tmpUzaverka.DatumDo, "", tmpUzaverka.IdSklad);
                    uzaverkyFiltr.Add(tmpUzaverka2);        // Odstrani casy
                }

                uzaverkyFiltr.OrderBy(x => x.DatumDo);
            }
            else if(radioButton6T.Checked)
            {
                uzaverky.OrderBy(x => x.DatumDo);

                foreach (Uzaverka tmpUzaverka in uzaverky)
                {
                    // Slots run from oldest (index 0) to newest (index 5) by closure end date. A
                    // closure that ended 10 days ago is newer than 14 days but older than 7, so it
                    // lands in index 4. Because the query returned only the last 42 days, index 0
                    // holds the 35 to 42 day range.
                    if (tmpUzaverka.DatumDo < DateTime.Now.AddDays(-35)) trzbaAgreg[0] += tmpUzaverka.Trzba;
                    else if (tmpUzaverka.DatumDo < DateTime.Now.AddDays(-28) && tmpUzaverka.DatumDo > DateTime.Now.AddDays(-35)) trzbaAgreg[1] += tmpUzaverka.Trzba;
                    else if (tmpUzaverka.DatumDo < DateTime.Now.AddDays(-21) && tmpUzaverka.DatumDo > DateTime.Now.AddDays(-28)) trzbaAgreg[2] += tmpUzaverka.Trzba;
                    else if (tmpUzaverka.DatumDo < DateTime.Now.AddDays(-14) && tmpUzaverka.DatumDo > DateTime.Now.AddDays(-24)) trzbaAgreg[3] += tmpUzaverka.Trzba;
                    else if (tmpUzaverka.DatumDo < DateTime.Now.AddDays(-7) && tmpUzaverka.DatumDo > DateTime.Now.AddDays(-14)) trzbaAgreg[4] += tmpUzaverka.Trzba;
                    else if (tmpUzaverka.DatumDo > DateTime.Now.AddDays(-7)) trzbaAgreg[5] += tmpUzaverka.Trzba;
                }
            }
            else if(radioButton6M.Checked)
            { 
                uzaverky.OrderBy(x => x.DatumDo);

                foreach (Uzaverka tmpUzaverka in uzaverky)
                {
                    // Same scheme with calendar months: a closure that ended 45 days ago is older
                    // than one month and newer than two, so it goes to index 4. Index 0 covers
                    // five to six months back, the lower limit set by the query.
                    if (tmpUzaverka.DatumDo < DateTime.Now.AddMonths(-5)) trzbaAgreg[0] += tmpUzaverka.Trzba;
                    else if (tmpUzaverka.DatumDo < DateTime.Now.AddMonths(-4) && tmpUzaverka.DatumDo > DateTime.Now.AddMonths(-5)) trzbaAgreg[1] += tmpUzaverka.Trzba;
                    else if (tmpUzaverka.DatumDo < DateTime.Now.AddMonths(-3) && tmpUzaverka.DatumDo > DateTime.Now.AddMonths(-4)) trzbaAgreg[2] += tmpUzaverka.Trzba;
                    else if (tmpUzaverka.DatumDo < DateTime.Now.AddMonths(-2) && tmpUzaverka.DatumDo > DateTime.Now.AddMonths(-3)) trzbaAgreg[3] += tmpUzaverka.Trzba;
                    else if (tmpUzaverka.DatumDo < DateTime.Now.AddMonths(-1) && tmpUzaverka.DatumDo > DateTime.Now.AddMonths(-2)) trzbaAgreg[4] += tmpUzaverka.Trzba;
                    else if (tmpUzaverka.DatumDo > DateTime.Now.AddMonths(-1)) trzbaAgreg[5] += tmpUzaverka.Trzba;
                }
            }
        }

        /// <summary>
        /// Metoda nacte data prodeje z databaze
        /// Nacte uzaverky a pracuje s nimi
        /// </summary>
        /// <returns></returns>
        bool nacistUzaverky()
        {
            string sql;

            // Lower bound on the closure end date passed to SQL: 7 days, 42 days or six months
            // back, the longest range vyberData needs for the chosen period.
            DateTime nyni = DateTime.Now;

            // Provedeme filtrovani v databazi
            if(radioButtonTyden.Checked) nyni = DateTime.Now.AddDays(-7);
            else if(radioButton6T.Checked)  nyni = DateTime.Now.AddDays(-42);
            else if (radioButton6M.Checked) nyni = DateTime.Now.AddMonths(-6);

            // Rows from the previous load are removed so Fill does not append to them.
            tabulkaUzav.Clear();                        // Vymazat tabulku

            Uzaverka uzaverka;

            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    Adapter = new SqlDataAdapter();

                    sql = "SELECT id, trzba, datum_od, datum_do, id_sklad FROM\r\n" +
                        "Uzaverka WHERE datum_do > @datumDo";

                    SqlCommand cmd = new SqlCommand(sql, conn);

                    // Nastaveni parametru
                    cmd.Parameters.Add("@datumDo", SqlDbType.SmallDateTime).Value = nyni;
                    Adapter.SelectCommand = cmd;
                    // Fill opens and closes the connection itself, so no explicit Open is needed
                    // here.
                    Adapter.Fill(tabulkaUzav);        // ulozi data v tabulce

                    // Rebuilt from scratch on each load; vyberData then removes other branches'
                    // closures from it.
                    uzaverky.Clear();

                    foreach (DataRow radek in tabulkaUzav.Rows)
                    {
                        // Columns are read by position, so they must stay in the SELECT order id,
                        // trzba, datum_od, datum_do, id_sklad, and each cast needs the matching
                        // SQL type, for example trzba as decimal.
                        uzaverka = new Uzaverka((int)radek[0], (decimal)radek[1], (DateTime)radek[2], (DateTime)radek[3], "", (int)radek[4]);
                        uzaverky.Add(uzaverka);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // The full exception text is shown, and false makes vyberData stop before
                // resetting its results.
                Hlaseni.Chyba(ex.ToString());
                return false;
            }
            finally
            {
                Adapter.Dispose();
                tabulkaUzav.Dispose();
            }
        }

        /// <summary>
        /// Metoda nacte seznam obchodniho strediska z databaze do listu
        /// </summary>
        /// <returns>Vraci, zda se nacteni povedlo</returns>
        bool nacistStrediskaDB()
        {
            Sklad sklad;
            string dotaz;
            bool nacteni = false;

            // Refilled on each call, and the combo items are added in this list's order.
            sklady.Clear();

            dotaz = "SELECT * FROM Sklad WHERE typ = @typ ;";  // Jen pobocky

            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    SqlCommand cmd = new SqlCommand(dotaz, conn);
                    // Only branches whose type equals the third entry of TypSklad.Polozky are
                    // listed.
                    cmd.Parameters.AddWithValue("@typ", TypSklad.Polozky[2]);
                    // Unlike the adapter in nacistUzaverky, ExecuteReader needs the connection
                    // opened explicitly.
                    conn.Open();
                    SqlDataReader reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        // SELECT * is read by position: the first column must be the integer ID,
                        // and the next two are taken as text.
                        sklad = new Sklad((int)reader[0], reader[1].ToString(), reader[2].ToString());
                        sklady.Add(sklad);

                        nacteni = true;
                    }
                }
                // True only when at least one row was read; an empty result gives false like an
                // error, but without a message.
                return nacteni;
            }
            catch (Exception ex)
            {
                Hlaseni.Chyba(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Metoda zobrazi graf podle vybranych prametru
        /// </summary>
        void zobrazGraf()
        {
            // Vycisteni grafu
            chart1.Series[0].Points.Clear();

            // Popis grafu
            chart1.Series["SeriesT"].LegendText = "Tržba";

            // Nastaveni formatu pro prvni serii
            chart1.ChartAreas[0].AxisY.LabelStyle.Format = "{0:#,0.00' " + mena + "'}";
            // Series[0] and "SeriesT" are the same series, the only one added in
            // InitializeComponent. The Y format places the currency after each value; for example,
            // 1234.5 shows as 1,234.50 followed by the currency, with separators from the current
            // culture.
            chart1.ChartAreas[0].AxisX.TitleAlignment = StringAlignment.Near;

            if(radioButtonTyden.Checked)
            {
                // Popis osy x
                chart1.ChartAreas[0].AxisX.Title = "Dny";

                // The points come from uzaverkyFiltr as left by the last vyberData; when it is
                // empty the old points are already cleared and the method returns before making
                // the chart visible.
                if(uzaverkyFiltr.Count == 0)
                {
                    Hlaseni.Chyba("Nejsou k dispozici potřebné uzávěrky pokladny");
                    return;
                }

                foreach (Uzaverka x in uzaverkyFiltr)           // Projet vsechny body
                    chart1.Series[0].Points.AddXY(x.DatumDo, x.Trzba);
            }
            else if(radioButton6T.Checked)
            {
                // Popis osy x
                chart1.ChartAreas[0].AxisX.Title = "Týdny";

                // Slot i is plotted 42 minus 7·i days back, so index 0 sits 42 days back and index
                // 5 sits 7 days back.
                for (int i = 0; i < 6; i++)           // Projet vsechny body
                    chart1.Series[0].Points.AddXY(DateTime.Now.AddDays(-42+i*7), trzbaAgreg[i]);
            }
            else if (radioButton6M.Checked)
            {
                // Popis osy x
                chart1.ChartAreas[0].AxisX.Title = "Měsíce";

                // Slot i is plotted 6 minus i months back, so index 0 sits six months back and
                // index 5 one month back.
                for (int i = 0; i < 6; i++)           // Projet vsechny body
                    chart1.Series[0].Points.AddXY(DateTime.Now.AddMonths(-6 + i), trzbaAgreg[i]);
            }

            chart1.Visible = true;
        }

        private void buttonZobraz_Click(object sender, EventArgs e)
        {
            zobrazGraf();
        }

        private void buttonStorno_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shared by all three period radio buttons; it only recalculates the data, and drawing
        /// waits for the Show button.
        /// </summary>
        private void radioButtons_Click(object sender, EventArgs e)
        {
            vyberData();
        }

        private void comboBoxKasa_SelectedIndexChanged(object sender, EventArgs e)
        {
            vyberData();
        }

        private IContainer components = null;

        /// <summary>
        /// Disposes the designer component container only when called through Dispose rather than
        /// from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Creates the single chart area, legend and series "SeriesT" used by zobrazGraf, and wires
        /// the three radio buttons to one shared Click handler. Enter triggers the Show button and
        /// Escape the Close button through AcceptButton and CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            ChartArea chartArea = new ChartArea();
            Legend legend = new Legend();
            Series series = new Series();
            Title title = new Title();
            chart1 = new Chart();
            buttonZobraz = new Button();
            buttonStorno = new Button();
            GroupBox1 = new GroupBox();
            radioButton6M = new RadioButton();
            radioButton6T = new RadioButton();
            radioButtonTyden = new RadioButton();
            label1 = new Label();
            groupBox2 = new GroupBox();
            comboBoxKasa = new ComboBox();
            label2 = new Label();
            ((ISupportInitialize)(chart1)).BeginInit();
            GroupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            chart1.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right;
            chartArea.Name = "ChartArea1";
            chart1.ChartAreas.Add(chartArea);
            legend.Name = "Legend1";
            chart1.Legends.Add(legend);
            chart1.Location = new System.Drawing.Point(12, 156);
            chart1.Name = "chart1";
            series.ChartArea = "ChartArea1";
            series.Legend = "Legend1";
            series.Name = "SeriesT";
            chart1.Series.Add(series);
            chart1.Size = new System.Drawing.Size(639, 364);
            chart1.TabIndex = 0;
            chart1.Text = "Graf";
            title.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point
            , ((byte)(238)));
            title.Name = "Title1";
            title.Text = "Graf - závislost tržby na časového období";
            chart1.Titles.Add(title);
            buttonZobraz.Font = new Font("Microsoft Sans Serif", 9.0f, FontStyle.Bold, GraphicsUnit.Point
            , ((byte)(238)));
            buttonZobraz.Location = new System.Drawing.Point(398, 16);
            buttonZobraz.Name = "buttonZobraz";
            buttonZobraz.Size = new System.Drawing.Size(88, 42);
            buttonZobraz.TabIndex = 1;
            buttonZobraz.Text = "Zobrazit graf";
            buttonZobraz.UseVisualStyleBackColor = true;
            buttonZobraz.Click += new EventHandler(buttonZobraz_Click);
            buttonStorno.DialogResult = DialogResult.Cancel;
            buttonStorno.Font = new Font("Microsoft Sans Serif", 9.0f, FontStyle.Regular, GraphicsUnit.Point
            , ((byte)(238)));
            buttonStorno.Location = new System.Drawing.Point(398, 64);
            buttonStorno.Name = "buttonStorno";
            buttonStorno.Size = new System.Drawing.Size(88, 42);
            buttonStorno.TabIndex = 2;
            buttonStorno.Text = "Zavřít";
            buttonStorno.UseVisualStyleBackColor = true;
            buttonStorno.Click += new EventHandler(buttonStorno_Click);
            GroupBox1.Controls.Add(radioButton6M);
            GroupBox1.Controls.Add(radioButton6T);
            GroupBox1.Controls.Add(radioButtonTyden);
            GroupBox1.Font = new Font("Microsoft Sans Serif", 9.0f, FontStyle.Regular, GraphicsUnit.Point
            , ((byte)(238)));
            GroupBox1.Location = new System.Drawing.Point(12, 12);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new System.Drawing.Size(191, 100);
            GroupBox1.TabIndex = 3;
            GroupBox1.TabStop = false;
            GroupBox1.Text = "Filtr - období";
            radioButton6M.AutoSize = true;
            radioButton6M.Location = new System.Drawing.Point(6, 75);
            radioButton6M.Name = "radioButton6M";
            radioButton6M.Size = new System.Drawing.Size(126, 19);
            radioButton6M.TabIndex = 2;
            radioButton6M.TabStop = true;
            radioButton6M.Text = "Srovnání 6 měsíců";
            radioButton6M.UseVisualStyleBackColor = true;
            radioButton6M.Click += new EventHandler(radioButtons_Click);
            radioButton6T.AutoSize = true;
            radioButton6T.Location = new System.Drawing.Point(6, 47);
            radioButton6T.Name = "radioButton6T";
            radioButton6T.Size = new System.Drawing.Size(115, 19);
            radioButton6T.TabIndex = 1;
            radioButton6T.TabStop = true;
            radioButton6T.Text = "Srovnání 6 týdnů";
            radioButton6T.UseVisualStyleBackColor = true;
            radioButton6T.Click += new EventHandler(radioButtons_Click);
            radioButtonTyden.AutoSize = true;
            radioButtonTyden.Location = new System.Drawing.Point(6, 20);
            radioButtonTyden.Name = "radioButtonTyden";
            radioButtonTyden.Size = new System.Drawing.Size(105, 19);
            radioButtonTyden.TabIndex = 0;
            radioButtonTyden.TabStop = true;
            radioButtonTyden.Text = "Poslední týden";
            radioButtonTyden.UseVisualStyleBackColor = true;
            radioButtonTyden.Click += new EventHandler(radioButtons_Click);
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(15, 124);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(471, 13);
            label1.TabIndex = 4;
            label1.Text = "Data jsou čerpána a vyhodnocena z uzávěrek pokladny - nevytvořené uzávěrky nebudou použity.";
            groupBox2.Controls.Add(comboBoxKasa);
            groupBox2.Controls.Add(label2);
            groupBox2.Font = new Font("Microsoft Sans Serif", 9.0f, FontStyle.Regular, GraphicsUnit.Point
            , ((byte)(238)));
            groupBox2.Location = new System.Drawing.Point(209, 12);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(183, 81);
            groupBox2.TabIndex = 4;
            groupBox2.TabStop = false;
            groupBox2.Text = "Filtr - středisko";
            comboBoxKasa.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxKasa.FormattingEnabled = true;
            comboBoxKasa.Location = new System.Drawing.Point(6, 43);
            comboBoxKasa.Name = "comboBoxKasa";
            comboBoxKasa.Size = new System.Drawing.Size(168, 23);
            comboBoxKasa.TabIndex = 1;
            comboBoxKasa.SelectedIndexChanged += new EventHandler(comboBoxKasa_SelectedIndexChanged);
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(82, 24);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(92, 15);
            label2.TabIndex = 0;
            label2.Text = "Vyber středisko:";
            AcceptButton = buttonZobraz;
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonStorno;
            ClientSize = new System.Drawing.Size(663, 532);
            Controls.Add(groupBox2);
            Controls.Add(label1);
            Controls.Add(GroupBox1);
            Controls.Add(buttonStorno);
            Controls.Add(buttonZobraz);
            Controls.Add(chart1);
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(515, 425);
            Name = "PrehledProdejeDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Přehled prodeje";
            ((ISupportInitialize)(chart1)).EndInit();
            GroupBox1.ResumeLayout(false);
            GroupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
