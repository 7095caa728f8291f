/*
 * A user control with no child controls, sized 362 by 408. It only lays itself out and, on
 * Dispose, releases its component container.
 */
#pragma warning disable 1591
#pragma warning disable 109
#pragma warning disable 108

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LanmeZo
{
	/// <summary> 
	/// Summary description for BranchingForm.
	/// </summary>
	public class BranchingForm : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public BranchingForm()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		private void MarshalDestructor()
		{
			if( components != null )
				components.Dispose();
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// BranchingForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "BranchingForm";
			this.Size = new System.Drawing.Size(362, 408);
			this.ResumeLayout(false);
		}

		private void numericUpDown16_ValueChanged(object sender, System.EventArgs e)
		{
		}
		
		/// <summary>
		/// MarshalDestructor runs only when disposing is true, and base.Dispose always follows it.
		/// </summary>
		protected override void Dispose(System.Boolean disposing)
		{
			if (disposing)
			{
				try
				{
					MarshalDestructor();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
