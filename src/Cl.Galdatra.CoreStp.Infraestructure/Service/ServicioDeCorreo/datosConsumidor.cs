/*
 * Identifies the consuming application and user in a header.
 */
namespace Cl.Galdatra.CoreStp.Infraestructure.Service.ServicioDeCorreo
{
    public class datosConsumidor
    {
        public string idApp { get; set; }
        public string usuario { get; set; }
    }
}
