/*
 * Shows a small fixed dialog where the user can switch on a resolution override and pick a width
 * and height. The caller reads the public checkbox and the two numeric fields after the dialog
 * closes with OK. Each size field steps by 10 and is held between 16 and 10000, starting at 16.
 * The checkbox handler keeps both fields enabled only while the override is on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LanmeZo
{
	public class ResolutionOverride : Form
	{
		private Button OK;

		public CheckBox overrideView;

		public NumericUpDown XRes;

		public NumericUpDown YRes;

		private Label label1;

		private Label label2;

		private Container components;

		public ResolutionOverride()
		{
			// The flag turns true only once InitializeComponent returns, so if it throws, the
			// half-built form is disposed before the exception leaves the constructor.
			bool flag = false;
			try
			{
				InitializeComponent();
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(disposing: true);
				}
			}
		}

		private void ReleaseResources()
		{
			if (components != null)
			{
				IDisposable disposable = components;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ResolutionOverride));
			OK = new Button();
			overrideView = new CheckBox();
			XRes = new NumericUpDown();
			YRes = new NumericUpDown();
			label1 = new Label();
			label2 = new Label();
			((ISupportInitialize)XRes).BeginInit();
			((ISupportInitialize)YRes).BeginInit();
			SuspendLayout();
			OK.DialogResult = DialogResult.OK;
			componentResourceManager.ApplyResources(OK, "OK");
			OK.Name = "OK";
			OK.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(overrideView, "overrideView");
			overrideView.Name = "overrideView";
			overrideView.UseVisualStyleBackColor = true;
			overrideView.CheckedChanged += overrideView_CheckedChanged;
			NumericUpDown numericUpDown = XRes;
			int[] array = new int[4] { 10, 0, 0, 0 };
			numericUpDown.Increment = new decimal(array);
			componentResourceManager.ApplyResources(XRes, "XRes");
			NumericUpDown numericUpDown2 = XRes;
			array = new int[4] { 10000, 0, 0, 0 };
			numericUpDown2.Maximum = new decimal(array);
			NumericUpDown numericUpDown3 = XRes;
			array = new int[4] { 16, 0, 0, 0 };
			numericUpDown3.Minimum = new decimal(array);
			XRes.Name = "XRes";
			NumericUpDown numericUpDown4 = XRes;
			array = new int[4] { 16, 0, 0, 0 };
			numericUpDown4.Value = new decimal(array);
			XRes.ValueChanged += XRes_ValueChanged;
			NumericUpDown numericUpDown5 = YRes;
			array = new int[4] { 10, 0, 0, 0 };
			numericUpDown5.Increment = new decimal(array);
			componentResourceManager.ApplyResources(YRes, "YRes");
			NumericUpDown numericUpDown6 = YRes;
			array = new int[4] { 10000, 0, 0, 0 };
			numericUpDown6.Maximum = new decimal(array);
			NumericUpDown numericUpDown7 = YRes;
			array = new int[4] { 16, 0, 0, 0 };
			numericUpDown7.Minimum = new decimal(array);
			YRes.Name = "YRes";
			NumericUpDown numericUpDown8 = YRes;
			array = new int[4] { 16, 0, 0, 0 };
			numericUpDown8.Value = new decimal(array);
			YRes.ValueChanged += YRes_ValueChanged;
			componentResourceManager.ApplyResources(label1, "label1");
			label1.Name = "label1";
			componentResourceManager.ApplyResources(label2, "label2");
			label2.Name = "label2";
			componentResourceManager.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(label2);
			Controls.Add(label1);
			Controls.Add(YRes);
			Controls.Add(XRes);
			Controls.Add(overrideView);
			Controls.Add(OK);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "ResolutionOverride";
			Load += ResolutionOverride_Load;
			Shown += ResolutionOverride_Shown;
			((ISupportInitialize)XRes).EndInit();
			((ISupportInitialize)YRes).EndInit();
			ResumeLayout(performLayout: false);
			PerformLayout();
		}

		/// <summary>
		/// This runs only when Checked changes, so it sets both fields from the checkbox each time
		/// it is toggled.
		/// </summary>
		private void overrideView_CheckedChanged(object sender, EventArgs e)
		{
			XRes.Enabled = overrideView.Checked;
			YRes.Enabled = overrideView.Checked;
		}

		private void XRes_ValueChanged(object sender, EventArgs e)
		{
		}

		private void YRes_ValueChanged(object sender, EventArgs e)
		{
		}

		private void ResolutionOverride_Shown(object sender, EventArgs e)
		{
		}

		private void ResolutionOverride_Load(object sender, EventArgs e)
		{
			// Load runs before the first display, after the designer resources are applied, so the
			// localizer has the last word on the control texts.
			WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// The base Dispose sits in finally so it still runs if releasing the components
			// throws; the finalizer path (false) skips the components.
			if (disposing)
			{
				try
				{
					ReleaseResources();
				}
				finally
				{
					base.Dispose(disposing: true);
				}
			}
			else
			{
				base.Dispose(disposing: false);
			}
		}
	}
}
