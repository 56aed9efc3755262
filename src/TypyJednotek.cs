namespace GastroSystem
{
    /// <summary>
    /// Units of price lists and recipes.
    /// </summary>
    public static class TypyJednotek
    {
        public static string[] Polozky = { "ks", "porce", "kg", "g", "l", "dl", "ml" };
    }
}
