/*
 * Windows Forms logon screen that acts as the view. Pressing the Logon button raises LogonEvent,
 * and the subscribed controller then reads UserName and Password back from the form. Results come
 * back through Notify and are shown in the status bar label. Assigning the LogonController
 * property is what wires a controller to this form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MvpExmaple
{
    public interface ILogonView : INotify
    {
        event EventHandler LogonEvent;
        string UserName { get; }
        string Password { get; }
    }


    public class LogonForm : System.Windows.Forms.Form, ILogonView
    {
        public event EventHandler LogonEvent;
        ILogonController mController = null;
        #region Component Class


        private Label label1;
        private Label label2;
        private TextBox mTextBoxUserName;
        private TextBox mTextBoxPassword;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel mToolStripStatusLabelStatus;
        private Button mButtonLogon;
        private System.ComponentModel.IContainer components = null;

        public LogonForm()
        {
            InitializeComponent();
        }

        public string UserName
        {
            // Trims and lowercases, so "  Demo " is read as "demo"; the password is passed exactly
            // as typed.
            get { return mTextBoxUserName.Text.Trim().ToLower(); }
        }

        public string Password
        {
            get { return mTextBoxPassword.Text; }
        }

        public ILogonController LogonController
        {
            // Here we use a "property" to pass in our controller
            set
            {
                mController = value;
                // Handing the form to the controller makes the controller subscribe to LogonEvent;
                // until then nothing listens to the button.
                mController.LogonView = this;
            }
        }

        public void Notify( string notification )
        {
            mToolStripStatusLabelStatus.Text = notification;
        }

        private void mButtonLogon_Click(object sender, EventArgs e)
        {
            // With no subscriber the event is null, so a click does nothing.
            if (LogonEvent != null)
            {
                LogonEvent(this, EventArgs.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.mTextBoxUserName = new System.Windows.Forms.TextBox();
            this.mTextBoxPassword = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.mToolStripStatusLabelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.mButtonLogon = new System.Windows.Forms.Button();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "User Name";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Password";
            // 
            // mTextBoxUserName
            // 
            this.mTextBoxUserName.Location = new System.Drawing.Point(100, 39);
            this.mTextBoxUserName.Name = "mTextBoxUserName";
            this.mTextBoxUserName.Size = new System.Drawing.Size(100, 20);
            this.mTextBoxUserName.TabIndex = 2;
            // 
            // mTextBoxPassword
            // 
            this.mTextBoxPassword.Location = new System.Drawing.Point(100, 65);
            this.mTextBoxPassword.Name = "mTextBoxPassword";
            this.mTextBoxPassword.Size = new System.Drawing.Size(100, 20);
            this.mTextBoxPassword.TabIndex = 3;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mToolStripStatusLabelStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 244);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(292, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // mToolStripStatusLabelStatus
            // 
            this.mToolStripStatusLabelStatus.Name = "mToolStripStatusLabelStatus";
            this.mToolStripStatusLabelStatus.Size = new System.Drawing.Size(113, 17);
            this.mToolStripStatusLabelStatus.Text = "mToolStripStatusLabel";
            // 
            // mButtonLogon
            // 
            this.mButtonLogon.Location = new System.Drawing.Point(125, 105);
            this.mButtonLogon.Name = "mButtonLogon";
            this.mButtonLogon.Size = new System.Drawing.Size(75, 23);
            this.mButtonLogon.TabIndex = 5;
            this.mButtonLogon.Text = "Logon";
            this.mButtonLogon.UseVisualStyleBackColor = true;
            this.mButtonLogon.Click += new System.EventHandler(this.mButtonLogon_Click);
            // 
            // LogonForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.mButtonLogon);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.mTextBoxPassword);
            this.Controls.Add(this.mTextBoxUserName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "LogonForm";
            this.Text = "Form1";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
    }
}
