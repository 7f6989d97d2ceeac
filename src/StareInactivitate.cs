/*
 * Holds a company's inactivity dates and status as strings, each starting empty so a new instance
 * has no null fields.
 */
using Newtonsoft.Json;

namespace SyraVik
{
    public class StareInactivitate
    {
        public StareInactivitate() { }
        public string DataReactivare { get; set; } = "";
        public string DataPublicare { get; set; } = "";
        public string DataRadiere { get; set; } = "";
        public string StatusInactivi { get; set; } = "";

    }
}
