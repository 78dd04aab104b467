/*
 * Declares an empty DTO class, passed to the static log hook.
 */
namespace Cl.Galdatra.CoreStp.AppCore.Entidades.DTO
{
    public class InfoAdicionalLogDTO
    {
    }
}
