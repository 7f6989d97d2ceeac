/*
 * Carries general record data with no logic. Six strings default to empty and the other four start
 * null; CUI starts at zero, both dates at DateTime.MinValue, and the flag at false.
 */
using System;

namespace SyraVik
{
    public class DateGenerale
    {
        public int CUI { get; set; }
        public DateTime Data { get; set; }
        public string Denumire { get; set; }
        public string Adresa { get; set; } = "";
        public string NrRegCom { get; set; } = "";
        public string Telefon { get; set; } = "";
        public string Fax { get; set; } = "";
        public string CodPostal { get; set; } = "";
        public DateTime Data_Inregistrare { get; set; }
        public string Cod_CAEN { get; set; }
        public string IBAN { get; set; }
        public bool STATUSRO_E_FACTURA { get; set; }
        public string OrganFiscalCompetent { get; set; }
        public string Stare_Inregistrare { get; set; } = "";
    }
}
