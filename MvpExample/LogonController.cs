using System;
using System.Diagnostics;
namespace MvpExample
{
    /// <summary>
    /// Useful when you want to run something on a background thread.
    /// </summary>
    public class AsyncController
    {
        protected void EndAsync(IAsyncResult ar)
        {
            AsyncDelegate del = ar.AsyncState as AsyncDelegate;
            try
            {
                del.EndInvoke(ar);
            }
            catch (Exception ex)
            {
                // Exceptions from the background work are routed here instead of being lost on the
                // thread-pool thread.
                OnException(ex);
            }
        }

        /// <summary>
        /// A void delegate which will get called on a background thread.
        /// </summary>
        public delegate void AsyncDelegate();

        /// <summary>
        /// Helper methd to call a method on a background thread.
        /// </summary>
        /// <param name="del"></param>
        protected void BeginInvoke(AsyncDelegate del)
        {
            // The delegate passes itself as the async state so EndAsync can recover it and call
            // EndInvoke, which is where an exception thrown on the worker thread is rethrown.
            del.BeginInvoke(EndAsync, del);
        }

        /// <summary>
        /// Does nothing by default, so without an override errors from background work are dropped
        /// silently.
        /// </summary>
        protected virtual void OnException(Exception ex)
        {
        }
    }

    /// <summary>
    /// The basic behaviour of our implementation is in this
    /// class.
    /// </summary>
    public class LogonController : AsyncController, ILogonController, INotify
    {
        /// <summary>
        /// The service which peforms the app specific 
        /// semantics.
        /// </summary>
        ILogonService mLogonService;

        /// <summary>
        /// The values which are communicated to the
        /// user.
        /// </summary>
        ILogonView mView;

        /// <summary>
        /// The constructor which the <code>Spring.NET</code> framework calls.
        /// You may want to create a seperate constructor which is not called by the framework
        /// but which is has specific parameters and error checking. The <code>Spring.NET</code>
        /// mechanism will not guarantee that the right parameters or their mix is used when 
        /// invoking a constructor; furthermore you may want to allow the user of the class
        /// to get into an error state by providing an incomplete constructor.
        /// </summary>
        public LogonController()
        {

        }    

        /// <summary>
        /// A public constructor allowing specific values to be passed.
        /// </summary>
        public LogonController( ILogonView view)
        {
            mView = view;
            // Assigning through the property subscribes to the view's LogonEvent; the earlier
            // field assignment is overwritten by the same value.
            this.LogonView = view;
            // The service is created with this controller as its notifier, so its messages reach
            // the view through Notify.
            mLogonService = new LogonService(this);
          
        }

        /// <summary>
        /// A public constructor allowing lots of values to be passed.
        /// </summary>
        public LogonController(ILogonView view, LogonService logonService)
        {
            mView = view;
            this.LogonView = view;
            // Set through the property, so this controller becomes the service's notifier.
            this.LogonService = logonService;
        }

        void mView_LogonEvent(object sender, EventArgs e)
        {
            Debug.Assert(mView != null,"view not attached");
            // Runs on a thread-pool thread, so the view's members are reached only through its own
            // UI marshalling; the Boolean result of Logon is ignored, and the outcome reaches the
            // user only as a notification.
            AsyncDelegate async = delegate
            {
                    mView.Notify("About to perform logon");
                    string userName = mView.UserName;
                    string password = mView.Password;
                    mLogonService.Logon(userName, password);
            };
            //so we can have the UI update while we work on a background thread
            //that might take a lot of time
           
            base.BeginInvoke(async);
        }
   
        /// <summary>
        /// Pass it on to the upper layers, which is the view.
        /// </summary>
        /// <param name="notification"></param>
        public void Notify(string notification)
        {
            mView.Notify(notification);            
        }

        /// <summary>
        /// The log on service which is the central bit of assembly logic
        /// for this particular application..
        /// </summary>
        public ILogonService LogonService
        {
            get
            {
                return mLogonService;
            }
            set
            {
                mLogonService = value;
                // Setting the service makes this controller its notifier, routing service messages
                // on to the view; a null value throws here.
                mLogonService.Notifier = this;
            }
        }
    
        /// <summary>
        /// The UI which allows interactions with the user.
        /// </summary>
        public ILogonView LogonView
        {
            get
            {
                return mView;
            }
            set
            {
                mView = value;
                // Each assignment adds a handler, and a previously assigned view keeps its
                // subscription.
                mView.LogonEvent += mView_LogonEvent;
            }
        }

        /// <summary>
        /// update the user interface to make it consistent
        /// </summary>
        /// <param name="ex"></param>
        protected override void OnException(Exception ex)
        {
            // Shows only the exception message on the status line, prefixed with "Error : ".
            mView.Notify("Error : " + ex.Message);
        }
    }
}
