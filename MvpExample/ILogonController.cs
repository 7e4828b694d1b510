namespace MvpExample
{
    /// <summary>
    /// The interface of the class which implements the behaviour
    /// of the application specific behaviour.
    /// </summary>
    public interface ILogonController : INotify
    {
        /// <summary>
        /// The LogonView is the User Interface of the system
        /// and contains all the elements such as buttons, text boxes.
        /// </summary>
        ILogonView LogonView
        {
            // Implementations are expected to subscribe to the view's LogonEvent when this is set.
            set;
            get;
        }
    }
}
