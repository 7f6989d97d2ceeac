/*
 * Holds a list of transport messages with header strings, and gives each message its details plus
 * nested types for confirmations and errors; none of the types has logic.
 */
using System;
using System.Collections.Generic;

namespace SyraVik
{
    public class MesajeETransport
    {
        public string Titlu { get; set; }
        /// <summary>
        /// This stays null until assigned, since nothing here creates the list.
        /// </summary>
        public List<MesajETransport> Mesaje { get; set; }

        public string CNP { get; set; }
        public string CUI { get; set; }
        public string Serial { get; set; }
        public string Eroare { get; set; }
    }

    public class MesajETransport
    {
        public string uit { get; set; }
        public string cod_decl { get; set; }
        public string ref_decl { get; set; }
        public string sursa { get; set; }
        public string id_incarcare { get; set; }
        /// <summary>
        /// Both dates are DateTime, so unset values are DateTime.MinValue, while the dates inside
        /// confirmations stay plain strings.
        /// </summary>
        public DateTime data_creare { get; set; }

        public string tip_op { get; set; }
        public DateTime data_transp { get; set; }
        public string pc_tara { get; set; }
        public string pc_cod { get; set; }
        public string pc_den { get; set; }
        public string tr_tara { get; set; }
        public string tr_cod { get; set; }
        public string tr_den { get; set; }

        public string nr_veh { get; set; }
        public string nr_rem1 { get; set; }
        public string nr_rem2 { get; set; }

        /// <summary>
        /// Both lists start null and are never created here.
        /// </summary>
        public List<ConfirmareETransport> confirmare { get; set; }
        public List<EroareMesajETransport> mesaje { get; set; }

        /// <summary>
        /// Because it is nested, outside code names this type MesajETransport.ConfirmareETransport.
        /// </summary>
        public class ConfirmareETransport
        {
            public string tip_conf { get; set; }
            public string obs { get; set; }
            public string sursa { get; set; }
            public string data_decl { get; set; }
            public string id_incarcare { get; set; }
        }

        /// <summary>
        /// Pairs a type string with message text and is also nested, as
        /// MesajETransport.EroareMesajETransport.
        /// </summary>
        public class EroareMesajETransport
        {
            public string tip { get; set; }
            public string mesaj { get; set; }
        }
    }
}
