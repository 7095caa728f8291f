/*
 * A dialog that collects a render farm job's name, its start option (Now, Later (Manually), or
 * After a date and time) and a passes count. OK and Cancel close it with the matching
 * DialogResult. Callers read the public controls directly. The three radio handlers each set
 * whether the Date and Time pickers can be edited. Passes is limited to 1–100000 and starts at 20.
 */
using System;

namespace LanmeZo
{
public class FarmJob : System.Windows.Forms.Form
{
	private System.Windows.Forms.GroupBox groupBox1;
	public System.Windows.Forms.DateTimePicker Date;
	public System.Windows.Forms.DateTimePicker Time;
	public System.Windows.Forms.RadioButton After;
	public System.Windows.Forms.RadioButton Later;
	public System.Windows.Forms.RadioButton Now;
	public System.Windows.Forms.TextBox textBox1;
	public System.Windows.Forms.Label JobName;
	private System.Windows.Forms.Button KO;
	private System.Windows.Forms.Button Cancel;
	public System.Windows.Forms.NumericUpDown Passes;
	private System.Windows.Forms.Label label1;
	private System.ComponentModel.Container components;

	public FarmJob()
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();
	}

	/// <summary>
	/// Releases the components container when there is one; only Dispose calls it, and only when
	/// disposing is true.
	/// </summary>
	void DisposeComponents() {
		if (components != null) 
		{
			System.IDisposable __temp0 = components;
			if (((System.IDisposable)(__temp0)) != null) 
				((System.IDisposable)(__temp0)).Dispose();
		}
	}

	/// <summary>
	/// On the managed path the container is released first, and the finally still runs the base
	/// dispose if that throws.
	/// </summary>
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
				base.Dispose(true);
			}
		}
		else
		{
			base.Dispose(false);
		}
	}

	#region Windows Form Designer generated code

	//
	// Required method for Designer support - do not modify
	// the contents of this method with the code editor.
	//
	private void InitializeComponent()
	{
		System.Drawing.Size __tempsize0;
		System.Drawing.SizeF __tempsizef0;
		System.Drawing.Size __tempsize1;
		System.Drawing.Point __temppoint0;
		decimal __tempdecimal0;
		System.Drawing.Size __tempsize2;
		decimal __tempdecimal1, __tempdecimal2;
		System.Drawing.Point __temppoint1;
		System.Drawing.Size __tempsize3;
		System.Drawing.Point __temppoint2;
		System.Drawing.Size __tempsize4;
		System.Drawing.Point __temppoint3;
		System.Drawing.Size __tempsize5;
		System.Drawing.Point __temppoint4;
		System.Drawing.Size __tempsize6;
		System.Drawing.Point __temppoint5;
		System.Drawing.Size __tempsize7;
		System.Drawing.Point __temppoint6;
		System.Drawing.Size __tempsize8;
		System.Drawing.Point __temppoint7;
		System.Drawing.Size __tempsize9;
		System.Drawing.Point __temppoint8;
		System.Drawing.Size __tempsize10;
		System.Drawing.Point __temppoint9;
		System.Drawing.Size __tempsize11;
		System.Drawing.Point __temppoint10;

		this.groupBox1 = new System.Windows.Forms.GroupBox();
		this.Date = new System.Windows.Forms.DateTimePicker();
		this.Time = new System.Windows.Forms.DateTimePicker();
		this.After = new System.Windows.Forms.RadioButton();
		this.Later = new System.Windows.Forms.RadioButton();
		this.Now = new System.Windows.Forms.RadioButton();
		this.textBox1 = new System.Windows.Forms.TextBox();
		this.JobName = new System.Windows.Forms.Label();
		this.KO = new System.Windows.Forms.Button();
		this.Cancel = new System.Windows.Forms.Button();
		this.Passes = new System.Windows.Forms.NumericUpDown();
		this.label1 = new System.Windows.Forms.Label();
		this.groupBox1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.Passes)).BeginInit();
		this.SuspendLayout();
		// 
		// groupBox1
		// 
		this.groupBox1.Controls.Add(this.Date);
		this.groupBox1.Controls.Add(this.Time);
		this.groupBox1.Controls.Add(this.After);
		this.groupBox1.Controls.Add(this.Later);
		this.groupBox1.Controls.Add(this.Now);
		__temppoint0 = new System.Drawing.Point(12, 81);
		this.groupBox1.Location = __temppoint0;
		this.groupBox1.Name = "groupBox1";
		__tempsize0 = new System.Drawing.Size(304, 169);
		this.groupBox1.Size = __tempsize0;
		this.groupBox1.TabIndex = 0;
		this.groupBox1.TabStop = false;
		this.groupBox1.Text = "Start Job";
		// 
		// Date
		// 
		this.Date.Enabled = false;
		this.Date.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		__temppoint1 = new System.Drawing.Point(43, 123);
		this.Date.Location = __temppoint1;
		this.Date.Name = "Date";
		__tempsize1 = new System.Drawing.Size(93, 20);
		this.Date.Size = __tempsize1;
		this.Date.TabIndex = 1;
		// 
		// Time
		// 
		this.Time.Enabled = false;
		this.Time.Format = System.Windows.Forms.DateTimePickerFormat.Time;
		__temppoint2 = new System.Drawing.Point(43, 97);
		this.Time.Location = __temppoint2;
		this.Time.Name = "Time";
		__tempsize2 = new System.Drawing.Size(93, 20);
		this.Time.Size = __tempsize2;
		this.Time.TabIndex = 1;
		// 
		// After
		// 
		this.After.AutoSize = true;
		__temppoint3 = new System.Drawing.Point(20, 74);
		this.After.Location = __temppoint3;
		this.After.Name = "After";
		__tempsize3 = new System.Drawing.Size(47, 17);
		this.After.Size = __tempsize3;
		this.After.TabIndex = 0;
		this.After.Text = "After";
		this.After.UseVisualStyleBackColor = true;
		this.After.CheckedChanged += new System.EventHandler(this.After_CheckedChanged);
		// 
		// Later
		// 
		this.Later.AutoSize = true;
		__temppoint4 = new System.Drawing.Point(20, 51);
		this.Later.Location = __temppoint4;
		this.Later.Name = "Later";
		__tempsize4 = new System.Drawing.Size(100, 17);
		this.Later.Size = __tempsize4;
		this.Later.TabIndex = 0;
		this.Later.Text = "Later (Manually)";
		this.Later.UseVisualStyleBackColor = true;
		this.Later.CheckedChanged += new System.EventHandler(this.Later_CheckedChanged);
		// 
		// Now
		// 
		this.Now.AutoSize = true;
		this.Now.Checked = true;
		__temppoint5 = new System.Drawing.Point(20, 28);
		this.Now.Location = __temppoint5;
		this.Now.Name = "Now";
		__tempsize5 = new System.Drawing.Size(47, 17);
		this.Now.Size = __tempsize5;
		this.Now.TabIndex = 0;
		this.Now.TabStop = true;
		this.Now.Text = "Now";
		this.Now.UseVisualStyleBackColor = true;
		this.Now.CheckedChanged += new System.EventHandler(this.Now_CheckedChanged);
		// 
		// textBox1
		// 
		__temppoint6 = new System.Drawing.Point(12, 32);
		this.textBox1.Location = __temppoint6;
		this.textBox1.Name = "textBox1";
		__tempsize6 = new System.Drawing.Size(304, 20);
		this.textBox1.Size = __tempsize6;
		this.textBox1.TabIndex = 1;
		// 
		// JobName
		// 
		this.JobName.AutoSize = true;
		__temppoint7 = new System.Drawing.Point(9, 13);
		this.JobName.Location = __temppoint7;
		this.JobName.Name = "JobName";
		__tempsize7 = new System.Drawing.Size(38, 13);
		this.JobName.Size = __tempsize7;
		this.JobName.TabIndex = 2;
		this.JobName.Text = "Name:";
		// 
		// KO
		// 
		this.KO.DialogResult = System.Windows.Forms.DialogResult.OK;
		__temppoint8 = new System.Drawing.Point(85, 347);
		this.KO.Location = __temppoint8;
		this.KO.Name = "KO";
		__tempsize8 = new System.Drawing.Size(75, 23);
		this.KO.Size = __tempsize8;
		this.KO.TabIndex = 3;
		this.KO.Text = "OK";
		this.KO.UseVisualStyleBackColor = true;
		// 
		// Cancel
		// 
		this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		__temppoint9 = new System.Drawing.Point(166, 347);
		this.Cancel.Location = __temppoint9;
		this.Cancel.Name = "Cancel";
		__tempsize9 = new System.Drawing.Size(75, 23);
		this.Cancel.Size = __tempsize9;
		this.Cancel.TabIndex = 3;
		this.Cancel.Text = "Cancel";
		this.Cancel.UseVisualStyleBackColor = true;
		// 
		// Passes
		// 
		this.Passes.Enabled = false;
		__temppoint10 = new System.Drawing.Point(251, 268);
		this.Passes.Location = __temppoint10;
		__tempdecimal0 = new System.Decimal(new int[] {
            100000,
            0,
            0,
            0});
		this.Passes.Maximum = __tempdecimal0;
		__tempdecimal1 = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
		this.Passes.Minimum = __tempdecimal1;
		this.Passes.Name = "Passes";
		__tempsize10 = new System.Drawing.Size(64, 20);
		this.Passes.Size = __tempsize10;
		this.Passes.TabIndex = 4;
		__tempdecimal2 = new System.Decimal(new int[] {
            20,
            0,
            0,
            0});
		this.Passes.Value = __tempdecimal2;
		// 
		// label1
		// 
		__temppoint9 = new System.Drawing.Point(85, 265);
		this.label1.Location = __temppoint9;
		this.label1.Name = "label1";
		__tempsize10 = new System.Drawing.Size(160, 23);
		this.label1.Size = __tempsize10;
		this.label1.TabIndex = 5;
		this.label1.Text = "Passes:";
		this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// FarmJob
		// 
		__tempsizef0 = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleDimensions = __tempsizef0;
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		__tempsize11 = new System.Drawing.Size(328, 382);
		this.ClientSize = __tempsize11;
		this.Controls.Add(this.label1);
		this.Controls.Add(this.Passes);
		this.Controls.Add(this.Cancel);
		this.Controls.Add(this.KO);
		this.Controls.Add(this.JobName);
		this.Controls.Add(this.textBox1);
		this.Controls.Add(this.groupBox1);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FarmJob";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Render Farm Job";
		this.groupBox1.ResumeLayout(false);
		this.groupBox1.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.Passes)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	private void Now_CheckedChanged(Object sender, EventArgs e)
	{
		byte __temp0, __temp1;
		// Checking Now disables both pickers, and unchecking it enables them.
		if (Now.Checked != true) __temp0 = 1; else __temp0 = 0;
		Date.Enabled = __temp0 != 0;
		if (Now.Checked != true) __temp1 = 1; else __temp1 = 0;
		Time.Enabled = __temp1 != 0;
	}



	private void Later_CheckedChanged(Object sender, EventArgs e)
	{
		byte __temp1, __temp0;
		// The same rule as for Now: checking Later disables both pickers, and unchecking it
		// enables them.
		if (Later.Checked != true) __temp0 = 1; else __temp0 = 0;
		Date.Enabled = __temp0 != 0;
		if (Later.Checked != true) __temp1 = 1; else __temp1 = 0;
		Time.Enabled = __temp1 != 0;

	}

	private void After_CheckedChanged(Object sender, EventArgs e)
	{
		// The pickers can be edited exactly while After is checked.
		Date.Enabled = After.Checked;
		Time.Enabled = After.Checked;
	}

	#endregion
}
}
