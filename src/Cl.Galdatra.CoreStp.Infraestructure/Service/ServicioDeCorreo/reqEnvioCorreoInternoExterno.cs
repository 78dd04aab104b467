/*
 * Email send request that wraps a single email body.
 */
namespace Cl.Galdatra.CoreStp.Infraestructure.Service.ServicioDeCorreo
{
    public class reqEnvioCorreoInternoExterno
    {
        public Cuerpo Cuerpo { get; set; }
    }
}
