namespace GastroSystem
{
    /// <summary>
    /// Fixed set of store kinds, listed by name.
    /// </summary>
    public static class TypSklad//třída pro možnost specifikovat místo skladování
    {
        public static string[] Polozky = { "Hlavní sklad", "Kuchyně", "Středisko"};
    }
}
