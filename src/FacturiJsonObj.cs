/*
 * Holds a message list with its header strings, plus the record for a single message; neither type
 * has logic, and the list stays null until assigned.
 */
using System.Collections.Generic;

namespace SyraVik
{
    public class MesajeEFactura
    {
        public string Titlu { get; set; }
        public List<MesajEFactura> Mesaje { get; set; }
        public string CNP { get; set; }
        public string CUI { get; set; }
        public string Serial { get; set; }
        public string Eroare { get; set; }
    }
    
    public class MesajEFactura
    {
        public string ID { get; set; }
        public string Tip { get; set; }
        /// <summary>
        /// Because this is a DateTime, whatever fills it must supply a parseable date; while unset
        /// it stays DateTime.MinValue.
        /// </summary>
        public System.DateTime Data_Creare { get; set; }
        public string Detalii { get; set; }
        public string ID_solicitare { get; set; }
        public string CIF { get; set; }
    }
}
