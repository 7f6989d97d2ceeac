/*
 * Holds nine address strings with no logic, all null until set. Its members line up one to one
 * with AdresaDomiciliuFiscal's and differ only in their first letter.
 */
namespace SyraVik
{
    public class AdresaSediuSocial
    {
        public string sdenumire_Strada { get; set; }
        public string snumar_Strada { get; set; }
        public string sdenumire_Localitate { get; set; }
        public string scod_Localitate { get; set; }
        public string sdenumire_Judet { get; set; }
        public string scod_Judet { get; set; }
        public string stara { get; set; }
        public string sdetalii_Adresa { get; set; }
        public string scod_Postal { get; set; }
    }
}
