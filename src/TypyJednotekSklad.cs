namespace GastroSystem
{
    /// <summary>
    /// Units in which a store keeps its stock and in which goods receipts move it.
    /// </summary>
    public static class TypyJednotekSklad
    {
        public static string[] Polozky = { "ks", "kg", "g", "l", "ml" };
    }
}
