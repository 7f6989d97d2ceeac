/*
 * Holds two error strings, both null until set, with no logic.
 */
namespace SyraVik
{
    public class EroareSPV
    {
        public string Eroare { get; set; }
        public string Titlu { get; set; }
    }
}
