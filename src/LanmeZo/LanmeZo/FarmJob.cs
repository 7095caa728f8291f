/*
 * Collects the settings for a farm submission. Three radio buttons in one group box choose when it
 * runs: Now (the default), Later, or After a date and time set in two pickers. Passes (default 20)
 * and Tasks (default 10) both range from 1 to 100000. KO closes the dialog with OK and Cancel
 * closes it with Cancel, and the caller reads the public controls afterwards.
 */
using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;

namespace LanmeZo
{
	public class FarmJob : Form
	{
		private GroupBox groupBox1;

		public DateTimePicker Date;

		public DateTimePicker Time;

		public RadioButton After;

		public RadioButton Later;

		public RadioButton Now;

		public TextBox textBox1;

		public Label JobName;

		private Button KO;

		private Button Cancel;

		public NumericUpDown Passes;

		private Label label1;

		public NumericUpDown Tasks;

		private Label label2;

		private Container components;

		public FarmJob()
		{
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
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FarmJob));
			groupBox1 = new GroupBox();
			Date = new DateTimePicker();
			Time = new DateTimePicker();
			After = new RadioButton();
			Later = new RadioButton();
			Now = new RadioButton();
			textBox1 = new TextBox();
			JobName = new Label();
			KO = new Button();
			Cancel = new Button();
			Passes = new NumericUpDown();
			label1 = new Label();
			Tasks = new NumericUpDown();
			label2 = new Label();
			groupBox1.SuspendLayout();
			((ISupportInitialize)Passes).BeginInit();
			((ISupportInitialize)Tasks).BeginInit();
			SuspendLayout();
			groupBox1.Controls.Add(Date);
			groupBox1.Controls.Add(Time);
			groupBox1.Controls.Add(After);
			groupBox1.Controls.Add(Later);
			groupBox1.Controls.Add(Now);
			componentResourceManager.ApplyResources(groupBox1, "groupBox1");
			groupBox1.Name = "groupBox1";
			groupBox1.TabStop = false;
			componentResourceManager.ApplyResources(Date, "Date");
			Date.Format = DateTimePickerFormat.Short;
			Date.Name = "Date";
			componentResourceManager.ApplyResources(Time, "Time");
			Time.Format = DateTimePickerFormat.Time;
			Time.Name = "Time";
			componentResourceManager.ApplyResources(After, "After");
			After.Name = "After";
			After.UseVisualStyleBackColor = true;
			After.CheckedChanged += After_CheckedChanged;
			componentResourceManager.ApplyResources(Later, "Later");
			Later.Name = "Later";
			Later.UseVisualStyleBackColor = true;
			Later.CheckedChanged += Later_CheckedChanged;
			componentResourceManager.ApplyResources(Now, "Now");
			Now.Checked = true;
			Now.Name = "Now";
			Now.TabStop = true;
			Now.UseVisualStyleBackColor = true;
			Now.CheckedChanged += Now_CheckedChanged;
			componentResourceManager.ApplyResources(textBox1, "textBox1");
			textBox1.Name = "textBox1";
			componentResourceManager.ApplyResources(JobName, "JobName");
			JobName.Name = "JobName";
			KO.DialogResult = DialogResult.OK;
			componentResourceManager.ApplyResources(KO, "KO");
			KO.Name = "KO";
			KO.UseVisualStyleBackColor = true;
			Cancel.DialogResult = DialogResult.Cancel;
			componentResourceManager.ApplyResources(Cancel, "Cancel");
			Cancel.Name = "Cancel";
			Cancel.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(Passes, "Passes");
			NumericUpDown numericUpDown = Passes;
			int[] array = new int[4] { 100000, 0, 0, 0 };
			numericUpDown.Maximum = new decimal(array);
			NumericUpDown numericUpDown2 = Passes;
			array = new int[4] { 1, 0, 0, 0 };
			numericUpDown2.Minimum = new decimal(array);
			Passes.Name = "Passes";
			NumericUpDown numericUpDown3 = Passes;
			array = new int[4] { 20, 0, 0, 0 };
			numericUpDown3.Value = new decimal(array);
			componentResourceManager.ApplyResources(label1, "label1");
			label1.Name = "label1";
			componentResourceManager.ApplyResources(Tasks, "Tasks");
			NumericUpDown numericUpDown4 = Tasks;
			int[] array2 = new int[4] { 100000, 0, 0, 0 };
			numericUpDown4.Maximum = new decimal(array2);
			NumericUpDown numericUpDown5 = Tasks;
			array2 = new int[4] { 1, 0, 0, 0 };
			numericUpDown5.Minimum = new decimal(array2);
			Tasks.Name = "Tasks";
			NumericUpDown numericUpDown6 = Tasks;
			array2 = new int[4] { 10, 0, 0, 0 };
			numericUpDown6.Value = new decimal(array2);
			componentResourceManager.ApplyResources(label2, "label2");
			label2.Name = "label2";
			componentResourceManager.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(label2);
			Controls.Add(label1);
			Controls.Add(Tasks);
			Controls.Add(Passes);
			Controls.Add(Cancel);
			Controls.Add(KO);
			Controls.Add(JobName);
			Controls.Add(textBox1);
			Controls.Add(groupBox1);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FarmJob";
			Load += FarmJob_Load;
			groupBox1.ResumeLayout(performLayout: false);
			groupBox1.PerformLayout();
			((ISupportInitialize)Passes).EndInit();
			((ISupportInitialize)Tasks).EndInit();
			ResumeLayout(performLayout: false);
			PerformLayout();
		}

		/// <summary>
		/// Each radio handler runs when its own button is checked and when it is unchecked. Now and
		/// Later disable the date and time pickers while they are checked, and After enables them
		/// while it is checked.
		/// </summary>
		private void Now_CheckedChanged(object sender, EventArgs e)
		{
			Date.Enabled = !Now.Checked;
			Time.Enabled = !Now.Checked;
		}

		private void Later_CheckedChanged(object sender, EventArgs e)
		{
			Date.Enabled = !Later.Checked;
			Time.Enabled = !Later.Checked;
		}

		private void After_CheckedChanged(object sender, EventArgs e)
		{
			Date.Enabled = After.Checked;
			Time.Enabled = After.Checked;
		}

		private void FarmJob_Load(object sender, EventArgs e)
		{
			WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
		}

		/// <summary>
		/// The base Dispose sits in finally so it still runs if releasing the components throws;
		/// the finalizer path (false) skips the components.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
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
