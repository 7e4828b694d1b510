using System;
using System.Windows.Forms;

namespace MvpExample
{
    /// <summary>
    /// Base form giving views one way to touch controls from any thread; controls may only be read
    /// or changed on the thread that created them.
    /// </summary>
    public class View : Form
    {
        protected void UpdateUI(MethodInvoker uiDelegate)
        {
            // Invoke blocks the calling thread until the delegate has run on the UI thread, so
            // values captured by the delegate are already set when UpdateUI returns.
            if (this.InvokeRequired)
                this.Invoke(uiDelegate);
            else
                uiDelegate();
        }
    }

    public partial class LogonForm : View, ILogonView, INotify
    {
        /// <summary>
        /// The event handler which will be called when the user is
        /// requesting logon.
        /// </summary>
        public event EventHandler LogonEvent;

        /// <summary>
        /// The controller.
        /// </summary>
        ILogonController mController;

        /// <summary>
        /// The form constructor.
        /// </summary>
        public LogonForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A property giving access to the username.
        /// </summary>
        public string UserName
        {
            get
            {
                string value = null;
                // The text box is read on the UI thread through UpdateUI; the user name comes back
                // trimmed and lower-cased, so input that differs from "demo" only by surrounding
                // spaces or letter case still matches it.
                MethodInvoker method = delegate
                {
                    value = mTextBoxUserName.Text.Trim().ToLower();
                };
                UpdateUI(method);
                return value;
            }
        }

        /// <summary>
        /// A property giving access to the password
        /// </summary>
        public string Password
        {
            get
            {
                string value = null;
                MethodInvoker method = delegate
                {
                     // The password is returned exactly as typed, with no trimming or case change.
                     value = mTextBoxPassword.Text;
                };
                UpdateUI(method);
                return value;
            }
        }

        /// <summary>
        /// The logon controller property.
        /// </summary>
        public ILogonController LogonController
        {
            set
            {
                mController = value;
                // Setting the controller also hands it this view, which subscribes the controller
                // to LogonEvent; assigning a second time adds another subscription on the same
                // view.
                mController.LogonView = this;
            }
            
        }

        /// <summary>
        /// The view receives notification messages through this method.
        /// </summary>
        /// <param name="notification"></param>
        public void Notify(string notification)
        {
            MethodInvoker method = delegate
            {
                mToolStripStatusLabelStatus.Text = notification;
            };
            UpdateUI(method);

        }

        /// <summary>
        /// When the user's credentials have been validated, this value
        /// is changed to true to allow access to the rest of the system.
        /// </summary>
        public bool LogonEnable
        {
            set 
            {
                MethodInvoker method = delegate
                {
                    mButtonLogon.Enabled = value;
                };
                UpdateUI(method);
            }
        }

        /// <summary>
        /// When the user clicks on the logon button, the logon event
        /// is raised.
        /// </summary>
        private void mButtonLogon_Click(object sender, EventArgs e)
        {
            // With no subscriber attached the click does nothing.
            if (LogonEvent != null)
                LogonEvent(this, EventArgs.Empty);
        }
    }
}
