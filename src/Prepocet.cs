namespace GastroSystem
{
    /// <summary>
    /// Adds a quantity to a stock quantity, or takes it away, when the two are kept in different
    /// units: kg and g, l and ml.
    /// </summary>
    public static class Prepocet
    {
        /// <summary>
        /// Converts mnozstvi into the store's unit and adds it (pricist) or subtracts it. The result
        /// is in the store's unit; units that do not convert give Vysledek(0, "chyba").
        /// </summary>
        public static Vysledek Prepocitej(double mnozstviSklad, string jednotkaSklad, double mnozstvi, string jednotka, bool pricist)
        {
            double prevedeno;
            if (jednotka == jednotkaSklad)
                prevedeno = mnozstvi;
            else if ((jednotka == "g" && jednotkaSklad == "kg") || (jednotka == "ml" && jednotkaSklad == "l"))
                prevedeno = mnozstvi / 1000;
            else if ((jednotka == "kg" && jednotkaSklad == "g") || (jednotka == "l" && jednotkaSklad == "ml"))
                prevedeno = mnozstvi * 1000;
            else
                return new Vysledek(0, "chyba");

            return new Vysledek(pricist ? mnozstviSklad + prevedeno : mnozstviSklad - prevedeno, jednotkaSklad);
        }
    }
}
