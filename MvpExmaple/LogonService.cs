/*
 * Checks a user name and password against one fixed pair, reports success or failure as text to
 * its notifier, and returns the result.
 */
namespace MvpExmaple
{
    public interface ILogonService
    {
        bool Logon(string userName, string password);
        INotify Notifier { get; set; }
    }


    public class LogonService : ILogonService
    {
        private INotify mNotifier = null;
        #region ILogonService Members

        public LogonService()
        {

        }

        public LogonService(INotify notifier)
        {
            mNotifier = notifier;
        }


        /// <summary>
        /// The comparison is exact and case-sensitive, and the notifier must be set, by constructor
        /// or by the Notifier property, before this is called.
        /// </summary>
        public bool Logon(string userName, string password)
        {
            bool success = false;

            if (userName == "demo" && password == "PASSWORD_PLACEHOLDER")
            {
                mNotifier.Notify("Logon Successful");
                success = true;
            }
            else
            {
                mNotifier.Notify("Invliad User or Password");
                success = false;
            }
            return success;
        }

        public INotify Notifier
        {
            get
            {
                return mNotifier;
            }
            set
            {
                mNotifier = value;
            }
        }

        #endregion
    }
}
