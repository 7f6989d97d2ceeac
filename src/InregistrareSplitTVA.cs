/*
 * Holds three text fields, each starting as an empty string.
 */
namespace SyraVik
{
    public class InregistrareSplitTVA
    {
        public string DataInceputSplitTVA { get; set; } = "";
        public string DataAnulareSplitTva { get; set; } = "";
        public string StatusSplitTva { get; set; } = "";
    }
}
