/*
 * Models one company record whose sections map to the JSON names given by JsonProperty, each
 * created up front so none is null on a new instance. The Get methods normalize text for matching:
 * diacritics are replaced, county and locality are uppercased and stripped of administrative
 * prefixes, Bucharest variants are collapsed, and a leading company-form abbreviation is dropped
 * from the name.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyraVik
{
    public class Tert
    {
        [JsonProperty("date_generale")]
        public DateGenerale DateGenerale { get; set; } = new DateGenerale();

        [JsonProperty("Inregistrare_scop_Tva")]
        public InregistrareScopuriTva InregistrareScopuriTva { get; set; } = new InregistrareScopuriTva();

        [JsonProperty("inregistrare_RTVAI")]
        public InregistrareRTVAI InregistrareRTVAI { get; set; } = new InregistrareRTVAI();

        [JsonProperty("stare_inactiv")]
        public StareInactivitate StareInactivitate { get; set; } = new StareInactivitate();

        [JsonProperty("inregistrare_SplitTVA")]
        public InregistrareSplitTVA InregistrareSplitTVA { get; set; } = new InregistrareSplitTVA();

        [JsonProperty("adresa_sediu_social")]
        public AdresaSediuSocial AdresaSediuSocial { get; set; } = new AdresaSediuSocial();

        [JsonProperty("adresa_domiciliu_fiscal")]
        public AdresaDomiciliuFiscal AdresaDomiciliuFiscal { get; set; } = new AdresaDomiciliuFiscal();
        public bool Found { get; set; }
        public string ErrorMessage { get; set; } = "";

        public string GetAdresa() => Diacritics.ReplaceDiacritics(DateGenerale.Adresa);

        public string GetJudet()
        {
            string judet = AdresaSediuSocial.sdenumire_Judet;
            // An empty county becomes "" so the diacritics replacement and ToUpper always get a
            // string.
            if (Functions.IsNullOrEmpty(judet))
                judet = "";
            string judetUpper = Diacritics.ReplaceDiacritics(judet).ToUpper();
            // Any county naming Bucharest, such as "MUNICIPIUL BUCURESTI", collapses to
            // "BUCURESTI".
            if (judetUpper.Contains("BUCURESTI"))
                judetUpper = "BUCURESTI";

            return judetUpper;
        }

        public string GetLocalitate()
        {
            string localitateUpper = Diacritics.ReplaceDiacritics(AdresaSediuSocial.sdenumire_Localitate).ToUpper();

            string localitate;
            // For a village inside a commune the commune is kept: "SAT X COM. Y" splits into "SAT
            // X " and " Y", and index 1 trimmed gives "Y"; the MUN. branch works the same way.
            if (localitateUpper.StartsWith("SAT ") && localitateUpper.Contains("COM."))
                localitate = localitateUpper.Split(new string[] { "COM." }, StringSplitOptions.RemoveEmptyEntries)[1].Trim();
            else if (localitateUpper.StartsWith("SAT ") && localitateUpper.Contains("MUN."))
                localitate = localitateUpper.Split(new string[] { "MUN." }, StringSplitOptions.RemoveEmptyEntries)[1].Trim();
            else
                localitate = localitateUpper.Replace("ORS.", "").Replace("MUN.", "").Replace("COM.", "").Trim();

            // A sector is prefixed with the city after any existing BUCURESTI is removed, so
            // "SECTOR 3" becomes "BUCURESTI SECTOR 3" without doubling the city name.
            if (localitate.StartsWith("SECTOR"))
                localitate = "BUCURESTI " + localitate.Replace("BUCURESTI", "").Trim();

            return localitate;
        }
        public string GetDenumire()
        {
            if (Functions.IsNullOrEmpty(DateGenerale.Denumire))
                return "";
            string denumire = DateGenerale.Denumire;
            string[] cuvinte = DateGenerale.Denumire.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
            // The first word is compared in lower case against four spellings of the SC prefix.
            if (cuvinte.Length != 0 && (cuvinte[0].Trim().ToLower() == "sc" || cuvinte[0].Trim().ToLower() == "s.c." || cuvinte[0].Trim().ToLower() == "sc." || cuvinte[0].Trim().ToLower() == "s.c"))
                denumire = denumire.Remove(0, cuvinte[0].Length).Trim().Replace("\"", "");

            return denumire;
        }
    }
}
