using System.Drawing;

namespace GastroSystem
{
    /// <summary>
    /// Colours of goods buttons; Touch_polozka.barva holds the index.
    /// </summary>
    public static class BarvaSortiment
    {
        public static Color[] Polozky = { Color.LightYellow, Color.Yellow, Color.Khaki, Color.Gold, Color.Orange, Color.SandyBrown };
    }
}
