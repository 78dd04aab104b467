/*
 * Whether a notification reports an error or a success.
 */
namespace Cl.Galdatra.CoreStp.AppCore.Entidades.Enum.Constantes
{
    public enum TipoNotificacionEnum
    {
        TipoNotificacionError,
        TipoNotificacionExito
    }
}
