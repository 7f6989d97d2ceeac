/*
 * Holds nine address strings with no logic. Every property starts as null, and the names match
 * AdresaSediuSocial's except for their leading letter.
 */
namespace SyraVik
{
    public class AdresaDomiciliuFiscal
    {
        public string ddenumire_Strada { get; set; }
        public string dnumar_Strada { get; set; }
        public string ddenumire_Localitate { get; set; }
        public string dcod_Localitate { get; set; }
        public string ddenumire_Judet { get; set; }
        public string dcod_Judet { get; set; }
        public string dtara { get; set; }
        public string ddetalii_Adresa { get; set; }
        public string dcod_Postal { get; set; }
    }
}
