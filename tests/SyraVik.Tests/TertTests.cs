/*
 * Parses canned JSON replies from the two company lookup services into Tert objects and checks
 * both the copied fields and the cleaned name, county, locality and address. ReplyMFinante fills
 * every nested section, and Sediu wraps one locality in the smallest reply the parser accepts, so
 * locality cases can run as a theory. Bad JSON must give an ErrorMessage and null results rather
 * than an exception.
 */
using System.Linq;
using Xunit;

namespace SyraVik.Tests
{
    /// <summary>
    /// Jobs 2 to 4: companies read from the VAT registry's and FGO's replies, and their cleaned names.
    /// </summary>
    public class TertTests
    {
        /// <summary>
        /// The values mix JSON booleans with booleans held as strings, a quoted name with an SC
        /// prefix and diacritics, and a sector locality; the cleaning test relies on all of them.
        /// </summary>
        const string ReplyMFinante = @"{""cod"":200,""message"":""SUCCESS"",""found"":[{
            ""date_generale"":{""cui"":14399840,""denumire"":""SC \""Bălan Șerban\"" SRL"",""adresa"":""Str. Știrbei Vodă 5"",""nrRegCom"":""J40/1/2000"",""statusRO_e_Factura"":true},
            ""inregistrare_scop_Tva"":{""scpTVA"":true,""data_inceput_ScpTVA"":""2001-05-01""},
            ""inregistrare_RTVAI"":{""dataInceputTvaInc"":""2013-01-01"",""statusTvaIncasare"":true},
            ""stare_inactiv"":{""statusInactivi"":""false"",""dataRadiere"":""2020-02-02""},
            ""inregistrare_SplitTVA"":{""statusSplitTva"":""false""},
            ""adresa_sediu_social"":{""sdenumire_Localitate"":""Sector 3"",""sdenumire_Judet"":""Municipiul București""},
            ""adresa_domiciliu_fiscal"":{""ddenumire_Localitate"":""Mun. Cluj-Napoca"",""dcod_Postal"":""400001""}}],
            ""notFound"":[]}";

        static Tert Sediu(string localitate)
        {
            // Only the registered office section is present. The locality is inserted unescaped,
            // so cases must not contain quotes, and Single fails unless exactly one company is
            // parsed.
            string reply = "{\"found\":[{\"adresa_sediu_social\":{\"sdenumire_Localitate\":\"" + localitate + "\"}}]}";
            return ResponseTertMFinante.Parse(reply).Found.Single();
        }

        [Fact]
        public void MFinanteParseFillsEveryNestedSection()
        {
            ResponseTertMFinante res = ResponseTertMFinante.Parse(ReplyMFinante);

            Assert.Equal(200, res.Cod);
            Tert tert = Assert.Single(res.Found);
            Assert.Equal(14399840, tert.DateGenerale.CUI);
            Assert.Equal("J40/1/2000", tert.DateGenerale.NrRegCom);
            Assert.True(tert.DateGenerale.STATUSRO_E_FACTURA);
            Assert.True(tert.InregistrareScopuriTva.ScpTva);
            Assert.Equal("2001-05-01", tert.InregistrareScopuriTva.Data_inceput_ScpTVA);
            Assert.Equal("2013-01-01", tert.InregistrareRTVAI.DataInceputTvaInc);
            Assert.Equal("2020-02-02", tert.StareInactivitate.DataRadiere);
            // statusSplitTva arrives as a JSON string and stays the string "false", not a boolean.
            Assert.Equal("false", tert.InregistrareSplitTVA.StatusSplitTva);
            Assert.Equal("Sector 3", tert.AdresaSediuSocial.sdenumire_Localitate);
            Assert.Equal("400001", tert.AdresaDomiciliuFiscal.dcod_Postal);
            Assert.Empty(res.NotFound);
        }

        [Fact]
        public void MFinanteParseOfBadJsonGivesOnlyTheError()
        {
            // Truncated JSON must leave both lists null so callers cannot mistake a failed parse
            // for an empty result.
            ResponseTertMFinante res = ResponseTertMFinante.Parse("{\"found\":[");

            Assert.False(string.IsNullOrEmpty(res.ErrorMessage));
            Assert.Null(res.Found);
            Assert.Null(res.NotFound);
        }

        [Fact]
        public void FGOParseCopiesTheFlatFieldsIntoTert()
        {
            // The flat reply is spread across the nested sections: Judet goes to the registered
            // office, while Localitate and Adresa go to the fiscal address.
            ResponseTertFGO res = ResponseTertFGO.Parse(@"{""CUI"":123,""Denumire"":""ABC SRL"",""Stare"":""INREGISTRAT"",""AreTVA"":""Da"",
                ""Judet"":""Cluj"",""Localitate"":""Dej"",""Adresa"":""Str. Mare 1"",""DataRadiere"":""2021-01-01"",""DataTVAIncasare"":""2019-01-01""}");

            Tert tert = res.Tert;
            Assert.Equal(123, tert.DateGenerale.CUI);
            Assert.Equal("ABC SRL", tert.DateGenerale.Denumire);
            Assert.Equal("INREGISTRAT", tert.DateGenerale.Stare_Inregistrare);
            Assert.True(tert.InregistrareScopuriTva.ScpTva);
            Assert.Equal("Cluj", tert.AdresaSediuSocial.sdenumire_Judet);
            Assert.Equal("Dej", tert.AdresaDomiciliuFiscal.ddenumire_Localitate);
            Assert.Equal("Str. Mare 1", tert.AdresaDomiciliuFiscal.ddetalii_Adresa);
            Assert.Equal("2021-01-01", tert.StareInactivitate.DataRadiere);
            Assert.Equal("2019-01-01", tert.InregistrareRTVAI.DataInceputTvaInc);

            // Only "Da" is checked to give true; "nu" gives false.
            Assert.False(ResponseTertFGO.Parse("{\"AreTVA\":\"nu\"}").Tert.InregistrareScopuriTva.ScpTva);
        }

        [Fact]
        public void FGOParseOfBadJsonGivesNoTert()
        {
            ResponseTertFGO res = ResponseTertFGO.Parse("not json");

            Assert.Null(res.Tert);
            Assert.False(string.IsNullOrEmpty(res.ErrorMessage));
        }

        [Fact]
        public void TertCleansNameCountyAndAddress()
        {
            Tert tert = ResponseTertMFinante.Parse(ReplyMFinante).Found.Single();

            // The SC prefix and the quotes are removed from the name. The county "Municipiul
            // București" becomes BUCURESTI, upper case without diacritics. A sector locality is
            // prefixed with the city. The address only loses its diacritics and keeps its case.
            Assert.Equal("Bălan Șerban SRL", tert.GetDenumire());
            Assert.Equal("BUCURESTI", tert.GetJudet());
            Assert.Equal("BUCURESTI SECTOR 3", tert.GetLocalitate());
            Assert.Equal("Str. Stirbei Voda 5", tert.GetAdresa());

            tert.DateGenerale.Denumire = "S.C. \"X\" SA";
            // The dotted form "S.C." is removed as well.
            Assert.Equal("X SA", tert.GetDenumire());
            tert.DateGenerale.Denumire = "\"SCUT\" SRL";
            // Without a separate SC prefix nothing is removed, quotes included, and the leading
            // letters of SCUT are not taken for the prefix.
            Assert.Equal("\"SCUT\" SRL", tert.GetDenumire());
            tert.DateGenerale.Denumire = null;
            // A null name, and below a null county, give an empty string instead of throwing.
            Assert.Equal("", tert.GetDenumire());
            tert.AdresaSediuSocial.sdenumire_Judet = null;
            Assert.Equal("", tert.GetJudet());
        }

        /// <summary>
        /// Markers such as Sat, Com., Mun. and Orș. are dropped, and the place after the commune or
        /// town marker wins over the village. Comarnic only starts with the letters of a marker and
        /// is kept whole. A sector locality is reordered with the city first.
        /// </summary>
        [Theory]
        [InlineData("Sat Ciolpani Com. Ciolpani", "CIOLPANI")]
        [InlineData("Sat Mărgineni Mun. Bacău", "BACAU")]
        [InlineData("Orș. Buftea", "BUFTEA")]
        [InlineData("Com. Snagov", "SNAGOV")]
        [InlineData("Comarnic", "COMARNIC")]
        [InlineData("Sector 2 București", "BUCURESTI SECTOR 2")]
        public void GetLocalitateDropsTheMarkers(string localitate, string asteptat)
        {
            Assert.Equal(asteptat, Sediu(localitate).GetLocalitate());
        }
    }
}
