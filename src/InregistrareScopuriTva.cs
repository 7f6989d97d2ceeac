/*
 * Holds a flag, false by default, plus four text fields that start as empty strings.
 */
namespace SyraVik
{
    public class InregistrareScopuriTva
    {
        public bool ScpTva { get; set; }
        public string Data_inceput_ScpTVA { get; set; } = "";
        public string Data_sfarsit_ScpTVA { get; set; } = "";
        public string Data_anul_imp_ScpTVA { get; set; } = "";
        public string Mesaj_ScpTVA { get; set; } = "";
    }
}
