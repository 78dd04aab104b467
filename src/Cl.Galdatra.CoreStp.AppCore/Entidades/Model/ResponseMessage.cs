/*
 * Validator result; both fields are null when no rule fails.
 */
namespace Cl.Galdatra.CoreStp.AppCore.Entidades.Model
{
    public class ResponseMessage
    {
        public string errorCode { get; set; }
        public string message { get; set; }
    }
}
