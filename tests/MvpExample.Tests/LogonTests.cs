/*
 * Tests drive logon forms through the FormDriver helpers: they fill the text boxes, click the
 * Logon button and read the status strip label. LogOn records each status text change and pumps
 * Windows messages so that text coming from a background logon can arrive. It stops after two
 * messages or twenty seconds. The MvpExmaple copy is checked right after each click, with no
 * pumping.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using MvpExample;
using Spring.Context.Support;
using Xunit;

// The forms share one display; each test drives its own forms on its own thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MvpExample.Tests
{
    static class FormDriver
    {
        /// <summary>
        /// The lookup is by control name, so the strip must be a direct child of the form. If
        /// either name is missing, the lookup gives null and the call throws.
        /// </summary>
        public static ToolStripItem Status(Form form)
        {
            return ((StatusStrip)form.Controls["statusStrip1"]).Items["mToolStripStatusLabelStatus"];
        }

        public static void Click(Form form, string userName, string password)
        {
            // Show comes first because PerformClick does nothing on a button that cannot be
            // selected, and a hidden form's button cannot be.
            form.Show();
            form.Controls["mTextBoxUserName"].Text = userName;
            form.Controls["mTextBoxPassword"].Text = password;
            ((Button)form.Controls["mButtonLogon"]).PerformClick();
        }

        /// <summary>
        /// Clicks Logon and pumps messages until the background logon has shown two messages.
        /// </summary>
        public static List<string> LogOn(Form form, string userName, string password)
        {
            List<string> shown = new List<string>();
            // The handler is attached before the click so that the first status change is also
            // recorded.
            Status(form).TextChanged += delegate { shown.Add(Status(form).Text); };
            Click(form, userName, password);
            Stopwatch watch = Stopwatch.StartNew();
            // The count of two matches the two messages each logon test expects. On timeout, the
            // shorter list fails the Equal assertion instead of hanging the test.
            while (shown.Count < 2 && watch.Elapsed < TimeSpan.FromSeconds(20))
            {
                // DoEvents processes queued messages so status updates can land, and the sleep
                // keeps the loop from spinning.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return shown;
        }
    }

    public class LogonTests
    {
        /// <summary>
        /// Throws on every logon so the test can see how the form reports the exception.
        /// </summary>
        class FailingService : ILogonService
        {
            public bool Logon(string userName, string password)
            {
                throw new InvalidOperationException("service down");
            }

            public INotify Notifier { get; set; }
        }

        [Fact]
        public void ProgramContextGivesLogonFormJoinedToItsControllerAndService()
        {
            // The as cast gives null for anything that is not a Form, and the IsType check then
            // fails.
            using (Form form = ContextRegistry.GetContext().GetObject("LogonView") as Form)
            {
                Assert.IsType<LogonForm>(form);
                Assert.Equal(new[] { "About to perform logon", "Logon Successful" },
                    FormDriver.LogOn(form, " Demo ", "<password>"));
            }
        }

        [Fact]
        public void WrongPasswordIsRefusedOnTheStatusStrip()
        {
            using (LogonForm form = new LogonForm())
            {
                // The controller made with its service must still hear that service's answer.
                new LogonController(form, new LogonService());
                Assert.Equal(new[] { "About to perform logon", "Invliad User or Password" },
                    FormDriver.LogOn(form, "demo", "wrong"));
            }
        }

        [Fact]
        public void ExceptionFromTheBackgroundLogonReachesTheStatusStrip()
        {
            using (LogonForm form = new LogonForm())
            {
                // Here the controller reaches the form through the form's property rather than
                // through the controller's constructor.
                form.LogonController = new LogonController { LogonService = new FailingService() };
                Assert.Equal(new[] { "About to perform logon", "Error : service down" },
                    FormDriver.LogOn(form, "demo", "<password>"));
            }
        }

        [Fact]
        public void ServiceWithoutListenerAnswersTrueOnlyForTheGoodPair()
        {
            // Called directly, with no form or notifier, the service answers only by its return
            // value.
            LogonService service = new LogonService();
            Assert.True(service.Logon("demo", "<password>"));
            Assert.False(service.Logon("demo", "wrong"));
        }
    }

    public class SynchronousCopyTests
    {
        [Fact]
        public void ControllerReportsThroughItsViewAndLetsGoOfAReplacedView()
        {
            using (MvpExmaple.LogonForm first = new MvpExmaple.LogonForm())
            using (MvpExmaple.LogonForm second = new MvpExmaple.LogonForm())
            {
                MvpExmaple.LogonController controller = new MvpExmaple.LogonController(first);
                FormDriver.Click(first, "demo", "PASSWORD_PLACEHOLDER");
                Assert.Equal("Logon Successful", FormDriver.Status(first).Text);

                // After the view is replaced, a click on the first form must leave the second
                // form's status unchanged.
                controller.LogonView = second;
                string before = FormDriver.Status(second).Text;
                FormDriver.Click(first, "demo", "wrong");
                Assert.Equal(before, FormDriver.Status(second).Text);

                // A new controller on the first form, given a service, must report the refusal on
                // that form.
                new MvpExmaple.LogonController(first, new MvpExmaple.LogonService());
                FormDriver.Click(first, "demo", "wrong");
                Assert.Equal("Invliad User or Password", FormDriver.Status(first).Text);
            }
        }
    }
}
