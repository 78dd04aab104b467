/*
 * Reasons for an email; the tests show they pick its recipient.
 */
namespace Cl.Galdatra.CoreStp.AppCore.Entidades.Enum.Constantes
{
    public enum MotivoCorreo
    {
        ErrorValidacionTransaccion,
        Registro
    }
}
