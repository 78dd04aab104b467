/*
 * Carries one operation's client RUT, number, amount, date and term, which the notification tests
 * expect to see in the email body.
 */
using System;

namespace Cl.Galdatra.CoreStp.AppCore.Entidades.DTO
{
    public class FullRequestComexDTO
    {
        public string cvd_dsc_rut_cliente { get; set; }
        public long cvd_num_operacion { get; set; }
        public decimal cvd_mto_operacion { get; set; }
        public DateTime cvd_fch_operacion { get; set; }
        public int cvd_num_plazo { get; set; }
    }
}
