/*
 * SCS session contract: log in, abort, log out and query login state, each action returning a
 * bool.
 */
using Siemens.Welrator.Hmi.Transfer.ScsFacade;

namespace Siemens.Welrator.Hmi.Transfer.CustomOamIntegration.ConnectionExtension
{
    /// <summary>
    /// manage ScsLogin and LogOut workflow
    /// </summary>
    public interface IScsSession
    {
        /// <summary>
        /// The message handler is optional here and in Logout, but Abort requires one.
        /// </summary>
        bool Login(IMessageHandler messageHandler = null);

        bool Abort(IMessageHandler messageHandler);

        bool Logout(IMessageHandler messageHandler = null);

        bool IsLoggedIn();
    }
}
