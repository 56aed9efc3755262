namespace GastroSystem
{
    /// <summary>
    /// Role of a user. UpravitUzivateleDialog stores the index of the chosen role as Prava.
    /// </summary>
    public enum Role { Žádná, Číšník, Vedoucí, Administrátor }
}
