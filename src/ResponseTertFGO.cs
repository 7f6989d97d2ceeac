/*
 * Turns a flat JSON company record into a Tert by deserializing the top-level fields and then
 * copying them into Tert's nested sections. Parse reports failure through the result, not by
 * throwing: it returns an instance with only ErrorMessage set and Tert null, so callers should
 * check these before use.
 */
using Newtonsoft.Json;
using System;

namespace SyraVik
{
    public class ResponseTertFGO
    {
        public int CUI { get; set; }
        public string Denumire { get; set; }
        public string NrRegCom { get; set; }
        public string Stare { get; set; }
        public string AreTVA { get; set; }
        public string DataRadiere { get; set; }
        public string AbreviereTara { get; set; }
        public string Judet { get; set; }
        public string Localitate { get; set; }
        public string Adresa { get; set; }
        public string DataTVAIncasare { get; set; }
        public string DataTVAIncasareSfarsit { get; set; }
        public string ErrorMessage { get; set; }
        public static ResponseTertFGO Parse(string jsonData)
        {
            try
            {
                ResponseTertFGO res = JsonConvert.DeserializeObject<ResponseTertFGO>(jsonData);

                // A new Tert already holds every section object, so the assignments below can
                // write into them without null checks.
                res.Tert = new Tert();
                res.Tert.DateGenerale.CUI = res.CUI;
                res.Tert.DateGenerale.Denumire = res.Denumire;
                res.Tert.DateGenerale.NrRegCom = res.NrRegCom;
                res.Tert.DateGenerale.Stare_Inregistrare = res.Stare;
                res.Tert.DateGenerale.Adresa = res.Adresa;
                // The single county, locality and address from the flat record fill both the
                // fiscal-domicile and registered-office addresses.
                res.Tert.AdresaDomiciliuFiscal.ddenumire_Judet = res.Judet;
                res.Tert.AdresaDomiciliuFiscal.ddenumire_Localitate = res.Localitate;
                res.Tert.AdresaDomiciliuFiscal.ddetalii_Adresa = res.Adresa;
                res.Tert.AdresaSediuSocial.sdenumire_Judet = res.Judet;
                res.Tert.AdresaSediuSocial.sdenumire_Localitate = res.Localitate;
                res.Tert.AdresaSediuSocial.sdetalii_Adresa = res.Adresa;
                res.Tert.StareInactivitate.DataRadiere = res.DataRadiere;
                // AreTVA arrives as text and is turned into the flag here.
                res.Tert.InregistrareScopuriTva.ScpTva = Functions.ParseBoolObject(res.AreTVA);
                res.Tert.InregistrareRTVAI.DataInceputTvaInc = res.DataTVAIncasare;
                res.Tert.InregistrareRTVAI.DataSfarsitTvaInc = res.DataTVAIncasareSfarsit;

                return res;
            }
            catch (Exception e)
            {
                // Failures, including a literal null JSON that makes res.Tert throw above, end
                // here with all other fields left at their defaults.
                ResponseTertFGO res = new ResponseTertFGO();
                res.Tert = null;
                res.ErrorMessage = e.Message;
                return res;
            }
        }
        /// <summary>
        /// Filled by Parse from the flat fields; null when parsing failed.
        /// </summary>
        public Tert Tert { get; internal set; }
    }
}
