/*
 * Declares an empty logger interface with no members.
 */
namespace Cl.Galdatra.CoreStp.AppCore.Interfaces.Service
{
    public interface ILogger
    {
    }
}
