/*
 * Tests the sales overview chart opened from the main window's menu. Each test recreates the
 * database with two 'Středisko' stores (ids 1 and 2) and a main store (id 3), then writes closings
 * a given number of days back. It then picks a period, presses the display button and reads the
 * chart's points oldest first. The points are compared as sums per week or month, and the error
 * box for a period with no closings is checked too.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace GastroSystem.Tests
{
    public class PrehledProdejeTests
    {
        public PrehledProdejeTests()
        {
            Databaze.Obnov();
            Databaze.Prikaz("INSERT INTO Sklad (nazev, typ) VALUES ('Kasa 1', 'Středisko'), ('Kasa 2', 'Středisko'), ('Sklad', 'Hlavní sklad')");
        }

        /// <summary>
        /// Both datum_od and datum_do are set to the same moment, dnuZpet days before now, so each
        /// closing is a single instant; sklad defaults to store 1.
        /// </summary>
        static void Uzaverka(int dnuZpet, decimal trzba, int sklad = 1)
        {
            Databaze.Prikaz("INSERT INTO Uzaverka (trzba, datum_od, datum_do, login, id_sklad) VALUES (@p0, @p1, @p1, 'admin', @p2)",
                trzba, DateTime.Now.AddDays(-dnuZpet), sklad);
        }

        static double[] Graf(Form f, string obdobi)
        {
            // With obdobi null no radio button is clicked, so the form's default period is shown.
            if (obdobi != null) ((RadioButton)Ui.Pole<RadioButton>(f, obdobi)).PerformClick();
            Ui.Klik(f, "buttonZobraz");
            var graf = Ui.Pole<Chart>(f, "chart1");
            // The axis format must carry the currency text "Kč" that the test passes to
            // HlavniOkno.
            Assert.Contains("Kč", graf.ChartAreas[0].AxisY.LabelStyle.Format);
            return graf.Series[0].Points.OrderBy(p => p.XValue).Select(p => p.Y).ToArray();
        }

        [Fact]
        public void GrafSectePosledniTydenSestTydnuASestMesicu()
        {
            // Weeks counted back from today: 3 days goes to the newest week (100), 10 and 12 days
            // to the second (250), 31 days to the fifth (400) and 40 days to the sixth (25). The
            // 100-day closing is outside six weeks, and store 2's 999 appears in no expected sum.
            Uzaverka(3, 100); Uzaverka(10, 200); Uzaverka(12, 50); Uzaverka(31, 400); Uzaverka(40, 25); Uzaverka(100, 1000);
            Uzaverka(2, 999, 2);
            double[] tyden = null, tydny = null, mesice = null;
            bool videt = false;
            Ui.Spust(() => Ui.Klik(new HlavniOkno(Databaze.ConnStr, "Kč", 1), "menuPrehledProdeje"),
                f =>
                {
                    tyden = Graf(f, null);
                    videt = Ui.Pole<Chart>(f, "chart1").Visible;
                    tydny = Graf(f, "radioButton6T");
                    mesice = Graf(f, "radioButton6M");
                    f.Close();
                });
            Assert.True(videt);
            Assert.Equal(new double[] { 100 }, tyden);
            Assert.Equal(new double[] { 25, 400, 0, 0, 250, 100 }, tydny);
            // Sums per 30 days counted back: 3, 10 and 12 days give 350 in the newest bucket, 31
            // and 40 days give 425 in the one before, and 100 days gives 1000 in the fourth.
            Assert.Equal(new double[] { 0, 0, 1000, 0, 425, 350 }, mesice);
        }

        [Fact]
        public void BezUzaverkyZaPosledniTydenHlasiChybu()
        {
            // The only closing is 10 days back, so the one-week period has none; the error box is
            // answered by Ui.Ok.
            Uzaverka(10, 200);
            var ui = Ui.Spust(() => Ui.Klik(new HlavniOkno(Databaze.ConnStr, "Kč", 1), "menuPrehledProdeje"),
                f => { Graf(f, "radioButtonTyden"); f.Close(); }, Ui.Ok);
            Assert.Equal(new[] { "Chyba: Nejsou k dispozici potřebné uzávěrky pokladny" }, ui.Zpravy);
        }

        [Fact]
        public void BezPokladnyVyberObdobiUkazePrazdnyGraf()
        {
            // With no stores at all, the six-week view still draws six zero points and shows no
            // message.
            Databaze.Prikaz("DELETE FROM Sklad");
            Uzaverka(3, 100);
            double[] tydny = null;
            var ui = Ui.Spust(() => Ui.Klik(new HlavniOkno(Databaze.ConnStr, "Kč", 1), "menuPrehledProdeje"),
                f => { tydny = Graf(f, "radioButton6T"); f.Close(); });
            Assert.Empty(ui.Zpravy);
            Assert.Equal(new double[6], tydny);
        }
    }
}
