/*
 * Fields of one email: to, from, date, subject, content type and body, all held as strings.
 */
namespace Cl.Galdatra.CoreStp.Infraestructure.Service.ServicioDeCorreo
{
    public class Cuerpo
    {
        public string to { get; set; }
        public string from { get; set; }
        public string date { get; set; }
        public string subject { get; set; }
        public string contentType { get; set; }
        public string body { get; set; }
    }
}
