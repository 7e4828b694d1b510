/*
 * Connects a logon view to a logon service. When the view raises LogonEvent, the controller reads
 * the user name and password from the view and passes them to the service. The service reports the
 * outcome through this controller's Notify, which forwards the text back to the view. The
 * controller both subscribes to the view's event and registers itself as the service's notifier,
 * so messages go from view to controller to service and back the same way.
 */
using System;
using System.Windows.Forms;

namespace MvpExmaple
{
    public interface INotify
    {
        void Notify(string notification);
    }

    public interface ILogonController : INotify
    {
        ILogonView LogonView { get; set; }
    }


    public class LogonController : ILogonController
    {

        ILogonView mView = null;
        ILogonService mLogonService = null;
        #region public methods
        /// <summary>
        /// Leaves view and service null, so both LogonView and LogonService must be set before the
        /// view raises LogonEvent, because the handler calls into both.
        /// </summary>
        public LogonController()
        {
        }

        public LogonController(ILogonView view)
        {
            mView = view;
            mView.LogonEvent += new EventHandler(mView_LogonEvent);
            mLogonService = new LogonService(this);
        }

        public LogonController(ILogonView view, LogonService logonService)
        {
            mView = view;
            mView.LogonEvent += new EventHandler(mView_LogonEvent);
            // Set through the property, so this controller becomes the service's notifier.
            this.LogonService = logonService;
        }

        #endregion

        #region private methods

        void mView_LogonEvent(object sender, EventArgs e)
        {
            string userName = mView.UserName;
            string password = mView.Password;
            mLogonService.Logon(userName, password);
        }


        #endregion


        #region INotify Members

        public void Notify(string notification)
        {
            mView.Notify( notification );
        }

        #endregion

        #region ILogonController Members

        public ILogonService LogonService
        {
            get
            {
                return mLogonService;
            }
            set
            {
                mLogonService = value;
                mLogonService.Notifier = this;
            }
        }

        public ILogonView LogonView
        {
            get { return mView; }
            set
            {
                if (mView != null)
                {
                    // Removing a freshly created delegate still detaches the earlier one, since
                    // delegates for the same target and method compare equal; this keeps a
                    // reassigned view from firing the handler twice.
                    mView.LogonEvent -= new EventHandler(mView_LogonEvent);
                }
                mView = value;
                if (mView != null)
                {
                    mView.LogonEvent += new EventHandler(mView_LogonEvent);
                }
            }
        }

        #endregion
    }
    
}
