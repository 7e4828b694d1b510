using System;

namespace MvpExample
{
    /// <summary>
    /// A logon view is may simply be a user interface, so therefore
    /// it needs to have a notion of the userName and password used
    /// to request the logon to happen. When the user clicks the mouse
    /// the logon event is raised.
    /// </summary>
    public interface ILogonView : INotify
    {
        /// <summary>
        /// Enables or disables the logon action.
        /// </summary>
        bool LogonEnable { set;}

        /// <summary>
        /// This event is raised when the user asks to logon with the 
        /// userName and password.
        /// </summary>
        event EventHandler LogonEvent;

        /// <summary>
        /// The password as issued by the user.
        /// </summary>
        string Password { get;}

        /// <summary>
        /// The userName as issued by the user.
        /// </summary>
        string UserName { get;}
    }
}
