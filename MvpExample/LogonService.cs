using System;
using System.Threading;


namespace MvpExample
{
    /// <summary>
    /// Notifier that discards every message, so the service can run without a listener.
    /// </summary>
    public class EmptyNotify : INotify
    {
        public void Notify(String notification)
        {

        }
    }
    /// <summary>
    /// This is our business domain engine that applies semantics.
    /// For this example, it just pretends that it is busy doing something useful
    /// like querying a web server and parsing the results into memory.
    /// </summary>
    public class LogonService : ILogonService
    {
        /// <summary>
        /// when we need to communicate back to a caller, we use this, 
        /// makes it easier to unit test too.
        /// </summary>
        INotify mNotifier;

        /// <summary>
        /// A constructor which the Spring.NET will call
        /// you may want to provide another one with specific parameters
        /// to avoid a situation where the object is in a non functional
        /// state.
        /// </summary>
        public LogonService()
        {
            // The parameterless constructor starts with a notifier that ignores messages, so Logon
            // never meets a null notifier unless one is assigned later.
            mNotifier = new EmptyNotify();
        }

        /// <summary>
        /// Helper constructor.
        /// </summary>
        /// <param name="notifier"></param>
        public LogonService(INotify notifier)
        {
            mNotifier = notifier;
        }
        /// <summary>
        /// The logon method which validates the user name / password and
        /// returns true or false. The implementation simply fakes some work being
        /// done by the sleep method call.
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public bool Logon(string userName, string password)
        {
            //pretend to be busy
            Thread.Sleep(TimeSpan.FromSeconds(5));

            //the result of our hard work :-)
            if (userName == "demo" && password == "<password>")
            {
                // The notification is sent before returning, on the caller's thread; receivers
                // that touch UI must marshal themselves.
                mNotifier.Notify("Logon Successful");
                return true;
            }
            else
            {
                // Any mismatch, including a null user name or password, ends here after the full
                // delay.
                mNotifier.Notify("Invliad User or Password");
                return false;
            }

        }

        public INotify Notifier
        {
            get
            {
                return mNotifier;
            }
            set
            {
                // A null value is stored as given and makes the next Logon call throw when it
                // notifies.
                mNotifier = value;
            }
        }
    }
}
