/*
 * Request header pairing the consumer data with the transaction data.
 */
namespace Cl.Galdatra.CoreStp.Infraestructure.Service.ServicioDeCorreo
{
    public class datosHeaderRequest
    {
        public datosConsumidor consumidor { get; set; }
        public datosTransaccion transaccion { get; set; }
    }
}
