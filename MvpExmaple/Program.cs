/*
 * Starts the application by asking the Spring.NET context configured for it for the object named
 * "LogonView" and running that object as the main form.
 */
using System;
using System.Windows.Forms;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects;

namespace MvpExmaple
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            
            // The as cast yields null if that object is not a Form.
            Form logonForm = ctx.GetObject("LogonView") as Form; 
            
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(logonForm);
        }
    }
}
