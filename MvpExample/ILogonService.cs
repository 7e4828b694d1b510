namespace MvpExample
{
    /// <summary>
    /// This interface is the domain specific behaviour of this
    /// application, you can use a mock/dummy instead of this normal
    /// version which is useful for Unit testing for example.
    /// </summary>
    public interface ILogonService
    {
        /// <summary>
        /// This is the user Logon operation which takes a username and password and
        /// returns True or False if it is authenticated. 
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        bool Logon(string userName, string password);

        /// <summary>
        /// An injector for the notification interface.
        /// </summary>
        INotify Notifier
        {
            // Receives the result messages from Logon; it may be called on whichever thread runs
            // Logon, often a background thread.
            set;
            get;
        }
    }
}
