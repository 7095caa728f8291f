/*
 * A fixed-size dialog with one editable combo box, where a name can be picked from the list or
 * typed, and a button whose DialogResult.OK closes the form with that result. comboBox1 is public
 * so the owner can reach its items and text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanmeZo
{
	/// <summary>
	/// Summary description for NameForm.
	/// </summary>
	public class NameForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label1;
public		System.Windows.Forms.ComboBox comboBox1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public NameForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NameForm));
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.Name = "comboBox1";
            // 
            // NameForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NameForm";
            this.Load += new System.EventHandler(this.NameForm_Load);
            this.Shown += new System.EventHandler(this.NameForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion

		private void NameForm_Shown(object sender, System.EventArgs e)
		{
			// Focus is set on Shown, not Load, since a control can't take focus before its form is
			// visible.
			comboBox1.Focus();
		}



		private void NameForm_Load(object sender, System.EventArgs e)
		{
            WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
		}
	}
}
