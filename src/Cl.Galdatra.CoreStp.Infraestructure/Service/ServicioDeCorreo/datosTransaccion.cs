/*
 * Transaction data for a header: business transaction id, a timestamp and the channel.
 */
using System;

namespace Cl.Galdatra.CoreStp.Infraestructure.Service.ServicioDeCorreo
{
    public class datosTransaccion
    {
        public string idTransaccionNegocio { get; set; }
        public DateTime fechaHora { get; set; }
        public string canal { get; set; }
    }
}
