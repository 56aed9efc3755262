using System.Drawing;

namespace GastroSystem
{
    /// <summary>
    /// Colours of group buttons; Touch_polozka.barva holds the index.
    /// </summary>
    public static class BarvaSkupina
    {
        public static Color[] Polozky = { Color.LightCyan, Color.PowderBlue, Color.LightBlue, Color.SkyBlue, Color.LightSkyBlue, Color.LightSteelBlue };
    }
}
