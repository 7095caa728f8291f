/*
 * The licence reminder that gLaunchNagForm shows: it asks for a licence key and hands it to the
 * host's licence service (QueryServiceKey on m_pHost). Only an accepted key ends it with OK;
 * Close ends it with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanmeZo
{
	public class NagForm : System.Windows.Forms.Form
	{
		public unsafe CCPServices* m_pHost;
		public System.Windows.Forms.Label Message;
		public System.Windows.Forms.TextBox Key;
		public System.Windows.Forms.Label Status;
		public System.Windows.Forms.Button Register;
		public System.Windows.Forms.Button CloseButton;

		public NagForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Close returns Cancel through its DialogResult and the Escape key; Enter presses
		/// Register.
		/// </summary>
		private void InitializeComponent()
		{
			this.Message = new System.Windows.Forms.Label();
			this.Key = new System.Windows.Forms.TextBox();
			this.Status = new System.Windows.Forms.Label();
			this.Register = new System.Windows.Forms.Button();
			this.CloseButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.Message.Location = new System.Drawing.Point(12, 12);
			this.Message.Size = new System.Drawing.Size(330, 32);
			this.Message.Text = "This copy is not licensed. Enter your licence key to register it.";
			this.Key.Location = new System.Drawing.Point(12, 50);
			this.Key.Name = "Key";
			this.Key.Size = new System.Drawing.Size(330, 20);
			this.Status.Location = new System.Drawing.Point(12, 76);
			this.Status.Name = "Status";
			this.Status.Size = new System.Drawing.Size(330, 18);
			this.Register.Location = new System.Drawing.Point(186, 100);
			this.Register.Name = "Register";
			this.Register.Size = new System.Drawing.Size(75, 23);
			this.Register.Text = "Register";
			this.Register.Click += new System.EventHandler(this.Register_Click);
			this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CloseButton.Location = new System.Drawing.Point(267, 100);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(75, 23);
			this.CloseButton.Text = "Close";
			this.AcceptButton = this.Register;
			this.CancelButton = this.CloseButton;
			this.ClientSize = new System.Drawing.Size(354, 135);
			this.Controls.Add(this.Message);
			this.Controls.Add(this.Key);
			this.Controls.Add(this.Status);
			this.Controls.Add(this.Register);
			this.Controls.Add(this.CloseButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NagForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Licence";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private unsafe void Register_Click(object sender, EventArgs e)
		{
			int accepted;
			// The key text is pinned only for the call, so QueryServiceKey receives a pointer to
			// its characters.
			fixed (char* pKey = this.Key.Text)
			{
				accepted = Module1.QueryServiceKey(this.m_pHost, pKey);
			}
			// A nonzero result means the key was accepted; otherwise the form stays open with a
			// message, so another key can be tried.
			if (accepted != 0)
			{
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
			}
			else
			{
				this.Status.Text = "The key was not accepted.";
			}
		}
	}
}
