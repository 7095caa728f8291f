/*
 * Collects maximum and average luminance for an HDR conversion. Day and Night load fixed presets
 * into the two spinners, and Custom enables them for free entry. The buttons close the dialog with
 * OK or Cancel, and the spinners are public so a caller can read them.
 */
using System;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanmeZo
{

	public class ConvertToHdr : Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton Custom;
		private System.Windows.Forms.RadioButton Night;
		private System.Windows.Forms.RadioButton Day;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		public System.Windows.Forms.NumericUpDown avgLum;
		public System.Windows.Forms.NumericUpDown maxLum;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.ComponentModel.Container components;

		public ConvertToHdr()
		{
			InitializeComponent();
		}

		private void DisposeComponents()
		{
			if ( (null) != (components) )
			{
				components.Dispose();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeComponents();
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
			else
			{
				base.Dispose( disposing );
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ConvertToHdr));
			groupBox1 = new System.Windows.Forms.GroupBox();
			Custom = new System.Windows.Forms.RadioButton();
			Night = new System.Windows.Forms.RadioButton();
			Day = new System.Windows.Forms.RadioButton();
			button1 = new System.Windows.Forms.Button();
			button2 = new System.Windows.Forms.Button();
			avgLum = new System.Windows.Forms.NumericUpDown();
			maxLum = new System.Windows.Forms.NumericUpDown();
			label1 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(avgLum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(maxLum)).BeginInit();
			SuspendLayout();
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(Custom);
			groupBox1.Controls.Add(Night);
			groupBox1.Controls.Add(Day);
			resources.ApplyResources(groupBox1, "groupBox1");
			groupBox1.Name = "groupBox1";
			groupBox1.TabStop = false;
			// 
			// Custom
			// 
			resources.ApplyResources(Custom, "Custom");
			Custom.Name = "Custom";
			Custom.UseVisualStyleBackColor = true;
			Custom.CheckedChanged += new System.EventHandler(Custom_CheckedChanged);
			// 
			// Night
			// 
			resources.ApplyResources(Night, "Night");
			Night.Name = "Night";
			Night.UseVisualStyleBackColor = true;
			Night.CheckedChanged += new System.EventHandler(Night_CheckedChanged);
			// 
			// Day
			// 
			resources.ApplyResources(Day, "Day");
			Day.Checked = true;
			Day.Name = "Day";
			Day.TabStop = true;
			Day.UseVisualStyleBackColor = true;
			Day.CheckedChanged += new System.EventHandler(Day_CheckedChanged);
			// 
			// button1
			// 
			button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(button1, "button1");
			button1.Name = "button1";
			button1.UseVisualStyleBackColor = true;
			// 
			// button2
			// 
			button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(button2, "button2");
			button2.Name = "button2";
			button2.UseVisualStyleBackColor = true;
			// 
			// avgLum
			// 
			avgLum.DecimalPlaces = 2;
			resources.ApplyResources(avgLum, "avgLum");
			avgLum.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
			avgLum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			avgLum.Name = "avgLum";
			avgLum.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			avgLum.ValueChanged += new System.EventHandler(avgLum_ValueChanged);
			// 
			// maxLum
			// 
			maxLum.DecimalPlaces = 2;
			resources.ApplyResources(maxLum, "maxLum");
			maxLum.Maximum = new decimal(new int[] {
            5000000,
            0,
            0,
            0});
			maxLum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			maxLum.Name = "maxLum";
			maxLum.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			maxLum.ValueChanged += new System.EventHandler(maxLum_ValueChanged);
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";
			// 
			// ConvertToHdr
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(label2);
			Controls.Add(label1);
			Controls.Add(maxLum);
			Controls.Add(avgLum);
			Controls.Add(button2);
			Controls.Add(button1);
			Controls.Add(groupBox1);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "ConvertToHdr";
			Load += new System.EventHandler(ConvertToHdr_Load);
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(avgLum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(maxLum)).EndInit();
			ResumeLayout(false);
		}
		#endregion

		private void ConvertToHdr_Load(object sender, System.EventArgs e)
		{
			WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
			// Day starts checked in the designer, so its preset is applied here. The designer
			// values are only the spinners' minimums, 0.01 and 0.1.
			maxLum.Value = 20000.0m;
			avgLum.Value = 5000.0m;
		}

		private void EnableLumControls()
		{
			// The spinners are enabled only under Custom, so a preset's figures can't be edited
			// away.
			maxLum.Enabled = Custom.Checked;
			avgLum.Enabled = Custom.Checked;
		}

		private void Day_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableLumControls();
			// CheckedChanged also fires when the button is unchecked, so the preset is applied
			// only when Day becomes checked.
			if (Day.Checked)
			{
				maxLum.Value = 20000.0m;
				avgLum.Value = 5000.0m;
			}
		}

		private void Night_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableLumControls();
			if (Night.Checked)
			{
				// Both preset values lie inside the spinners' ranges, so setting them can't throw.
				maxLum.Value = 500.0m;
				avgLum.Value = 1.0m;
			}
		}

		private void Custom_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableLumControls();
		}

		private void avgLum_ValueChanged(object sender, System.EventArgs e)
		{
		}

		private void maxLum_ValueChanged(object sender, System.EventArgs e)
		{
		}
	}
}
