/*
 * A modal dialog of four check boxes plus OK and Cancel, each of which sets DialogResult before
 * closing so that ShowDialog returns it. The Daylight Portal box writes its state straight into
 * native memory, as the first int of the record m_pInfo points at. Callers set m_bIgnore to
 * nonzero while they fill the boxes, so those programmatic changes are not written back.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LanmeZo
{
	public partial class ObjectProps : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.CheckBox DaylightPortal;
		private System.Windows.Forms.CheckBox checkThin;
		private System.Windows.Forms.CheckBox Caustics;
		private System.Windows.Forms.CheckBox Alpha;
		private System.ComponentModel.IContainer components;

		public unsafe CCPServices	  *m_pHost;

		public unsafe CObjPropInfo	  *m_pInfo;

		public int	m_bIgnore;
		public int	m_nObjects;

		public unsafe long		  *m_pObjects;

		public ObjectProps()
		{
			// This call is required by the WinForms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					if (components != null) 
					{
						components.Dispose();
					}
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
			else
			{
				base.Dispose( false );
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.checkThin = new System.Windows.Forms.CheckBox();
			this.DaylightPortal = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			
			//
			// okButton
			//
			this.okButton.Location = new System.Drawing.Point(87, 130);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 9;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			
			//
			// cancelButton
			//
			this.cancelButton.Location = new System.Drawing.Point(168, 130);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 10;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);

			//
			// checkThin
			//
			this.checkThin.AutoSize = true;
			this.checkThin.Location = new System.Drawing.Point(12, 12);
			this.checkThin.Name = "checkThin";
			this.checkThin.Size = new System.Drawing.Size(47, 17);
			this.checkThin.TabIndex = 0;
			this.checkThin.Text = "Thin";
			this.checkThin.UseVisualStyleBackColor = true;
			this.checkThin.CheckedChanged += new System.EventHandler(this.checkThin_CheckedChanged);

			// 
			// DaylightPortal
			// 
			this.DaylightPortal.AutoSize = true;
			this.DaylightPortal.Location = new System.Drawing.Point(12, 34);
			this.DaylightPortal.Name = "DaylightPortal";
			this.DaylightPortal.Size = new System.Drawing.Size(94, 17);
			this.DaylightPortal.TabIndex = 0;
			this.DaylightPortal.Text = "Daylight Portal";
			this.DaylightPortal.UseVisualStyleBackColor = true;
			this.DaylightPortal.CheckedChanged += new System.EventHandler(this.DaylightPortal_CheckedChanged);

			// 
			// Caustics
			// 
			this.Caustics = new System.Windows.Forms.CheckBox();
			this.Caustics.AutoSize = true;
			this.Caustics.Location = new System.Drawing.Point(12, 57);
			this.Caustics.Name = "Caustics";
			this.Caustics.Size = new System.Drawing.Size(66, 17);
			this.Caustics.TabIndex = 1;
			this.Caustics.Text = "Caustics";
			this.Caustics.UseVisualStyleBackColor = true;
			this.Caustics.CheckedChanged += new System.EventHandler(this.Caustics_CheckedChanged);

			// 
			// Alpha
			// 
			this.Alpha = new System.Windows.Forms.CheckBox();
			this.Alpha.AutoSize = true;
			this.Alpha.Location = new System.Drawing.Point(12, 80);
			this.Alpha.Name = "Alpha";
			this.Alpha.Size = new System.Drawing.Size(95, 17);
			this.Alpha.TabIndex = 1;
			this.Alpha.Text = "Alpha Channel";
			this.Alpha.UseVisualStyleBackColor = true;
			this.Alpha.CheckedChanged += new System.EventHandler(this.Alpha_CheckedChanged);

			//
			// ObjectProps
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(328, 165);
			this.Controls.Add(this.Alpha);
			this.Controls.Add(this.Caustics);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.checkThin);
			this.Controls.Add(this.DaylightPortal);
			this.Controls.Add(this.cancelButton);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ObjectProps";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "valbeLia Object Properties";
			this.Shown += new System.EventHandler(this.ObjectProps_Shown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void okButton_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			Close ();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Close ();
		}

		private unsafe void DaylightPortal_CheckedChanged(object sender, EventArgs e) {
			// Returns before touching m_pInfo while the caller is loading check states; whenever
			// this flag is zero, m_pInfo must point at valid memory.
			if (m_bIgnore != 0)
				return;

			// Clearing ThreeState leaves only checked and unchecked after a click, so the record
			// always receives 1 or 0.
			DaylightPortal.ThreeState = false;
			*(int*)m_pInfo = (DaylightPortal.Checked) ? 1 : 0;
		}
	}
}
