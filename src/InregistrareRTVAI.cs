/*
 * Holds one flag, false by default, and five text fields that start as empty, unparsed strings.
 */
namespace SyraVik
{
    public class InregistrareRTVAI
    {
        public bool StatusTvaIncasare { get; set; }
        public string DataInceputTvaInc { get; set; } = "";
        public string DataSfarsitTvaInc { get; set; } = "";
        public string DataActualizareTvaInc { get; set; } = "";
        public string DataPublicareTvaInc { get; set; } = "";
        public string TipActTvaInc { get; set; } = "";
    }
}
