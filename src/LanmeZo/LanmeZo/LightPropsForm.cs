/*
 * A dialog that edits one or more lights at once through raw pointers into a contiguous CArLight
 * array (m_pLight, m_nLights) and a three-float color buffer (m_pCol). Init loads the controls
 * from the first light and greys any setting that differs among the lights. It holds m_bIgnore at
 * 1 so the change events its own assignments raise write nothing back. Afterwards each change
 * handler restores its control's normal text color and writes the new value straight into every
 * light. OK and Cancel only set DialogResult and close. The caller must set m_pLight, m_nLights
 * and m_pCol before calling Init.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanmeZo
{
	/// <summary>
	/// Summary description for LightPropsForm.
	/// </summary>
	public partial class LightPropsForm : Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox ObjectColor;
		public System.Windows.Forms.Button Color;
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.Button OK;
		private System.Windows.Forms.CheckBox VisCheck;
		private System.Windows.Forms.CheckBox OnCheck;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox FromFileCheck;
		private System.Windows.Forms.NumericUpDown BrightnessEdit;
		private System.Windows.Forms.ComboBox BrightnessUnits;
		private System.Windows.Forms.GroupBox DistributionGroup;
		private System.Windows.Forms.Label FileName;
		private System.Windows.Forms.Button Browse;
		private System.Windows.Forms.NumericUpDown BeamAngle;
		private System.Windows.Forms.ComboBox Distribution;
		private System.Windows.Forms.Label BeamAngleLabel;
		private System.Windows.Forms.Label NameLabel;
		private System.Windows.Forms.TextBox NameEdit;
		private System.Windows.Forms.NumericUpDown Strength;
		private System.Windows.Forms.Label StrengthLabel;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.NumericUpDown Diffuser;
		private System.Windows.Forms.Label diffuserLabel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown Channel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Three floats passed in order to FromArgb as red, green and blue; Init, SetColor and
		/// GetColor each touch exactly three.
		/// </summary>
		public unsafe float* m_pCol;
		public unsafe CSunDlg* m_pSunDlg;
		public unsafe CCPServices* m_pHost;
		/// <summary>
		/// Number of controls Init greyed; handlers restore the color but leave this count
		/// unchanged.
		/// </summary>
		public int m_Varies;
		/// <summary>
		/// While nonzero, the value handlers return at once, so values the code sets itself are not
		/// written into the lights.
		/// </summary>
		public int m_bIgnore;
		/// <summary>
		/// Init dereferences element 0, so at least one light is required.
		/// </summary>
		public unsafe CArLight* m_pLight;
		/// <summary>
		/// A value of exactly 1 enables name editing.
		/// </summary>
		public int m_nLights;
		
		public LightPropsForm()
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
			// Managed components are released only on an explicit dispose; the base call runs in
			// both cases.
			if(disposing)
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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ObjectColor = new System.Windows.Forms.CheckBox();
			this.Color = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.OK = new System.Windows.Forms.Button();
			this.VisCheck = new System.Windows.Forms.CheckBox();
			this.OnCheck = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.FromFileCheck = new System.Windows.Forms.CheckBox();
			this.Strength = new System.Windows.Forms.NumericUpDown();
			this.BrightnessEdit = new System.Windows.Forms.NumericUpDown();
			this.BrightnessUnits = new System.Windows.Forms.ComboBox();
			this.StrengthLabel = new System.Windows.Forms.Label();
			this.DistributionGroup = new System.Windows.Forms.GroupBox();
			this.FileName = new System.Windows.Forms.Label();
			this.Browse = new System.Windows.Forms.Button();
			this.Diffuser = new System.Windows.Forms.NumericUpDown();
			this.BeamAngle = new System.Windows.Forms.NumericUpDown();
			this.diffuserLabel = new System.Windows.Forms.Label();
			this.Distribution = new System.Windows.Forms.ComboBox();
			this.BeamAngleLabel = new System.Windows.Forms.Label();
			this.NameLabel = new System.Windows.Forms.Label();
			this.NameEdit = new System.Windows.Forms.TextBox();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.label1 = new System.Windows.Forms.Label();
			this.Channel = new System.Windows.Forms.NumericUpDown();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Strength)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BrightnessEdit)).BeginInit();
			this.DistributionGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Diffuser)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BeamAngle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Channel)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.ObjectColor);
			this.groupBox1.Controls.Add(this.Color);
			this.groupBox1.Location = new System.Drawing.Point(17, 306);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(310, 73);
			this.groupBox1.TabIndex = 23;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Color";
			// 
			// ObjectColor
			// 
			this.ObjectColor.AutoSize = true;
			this.ObjectColor.Location = new System.Drawing.Point(6, 48);
			this.ObjectColor.Name = "ObjectColor";
			this.ObjectColor.Size = new System.Drawing.Size(106, 17);
			this.ObjectColor.TabIndex = 13;
			this.ObjectColor.Text = "Use Object Color";
			this.ObjectColor.UseVisualStyleBackColor = true;
			this.ObjectColor.CheckedChanged += new EventHandler(this.ObjectColor_CheckedChanged);
			// 
			// Color
			// 
			this.Color.BackColor = System.Drawing.Color.White;
			this.Color.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Color.Location = new System.Drawing.Point(6, 19);
			this.Color.Name = "Color";
			this.Color.Size = new System.Drawing.Size(159, 23);
			this.Color.TabIndex = 12;
			this.Color.UseVisualStyleBackColor = false;				
			this.Color.Click += new System.EventHandler(this.Color_Click);
			// 
			// Cancel
			// 
			this.Cancel.Location = new System.Drawing.Point(167, 426);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(75, 23);
			this.Cancel.TabIndex = 21;
			this.Cancel.Text = "Cancel";
			this.Cancel.UseVisualStyleBackColor = true;
			this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// OK
			// 
			this.OK.Location = new System.Drawing.Point(86, 426);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(75, 23);
			this.OK.TabIndex = 22;
			this.OK.Text = "OK";
			this.OK.UseVisualStyleBackColor = true;
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// VisCheck
			// 
			this.VisCheck.AutoSize = true;
			this.VisCheck.Checked = true;
			this.VisCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.VisCheck.Location = new System.Drawing.Point(87, 16);
			this.VisCheck.Name = "VisCheck";
			this.VisCheck.Size = new System.Drawing.Size(56, 17);
			this.VisCheck.TabIndex = 19;
			this.VisCheck.Text = "Visible";
			this.VisCheck.UseVisualStyleBackColor = true;
			this.VisCheck.CheckedChanged += new EventHandler(this.VisCheck_CheckedChanged);
			// 
			// OnCheck
			// 
			this.OnCheck.AutoSize = true;
			this.OnCheck.Checked = true;
			this.OnCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.OnCheck.Location = new System.Drawing.Point(20, 16);
			this.OnCheck.Name = "OnCheck";
			this.OnCheck.Size = new System.Drawing.Size(40, 17);
			this.OnCheck.TabIndex = 20;
			this.OnCheck.Text = "On";
			this.OnCheck.UseVisualStyleBackColor = true;
			this.OnCheck.CheckedChanged += new EventHandler(this.OnCheck_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.FromFileCheck);
			this.groupBox2.Controls.Add(this.Strength);
			this.groupBox2.Controls.Add(this.BrightnessEdit);
			this.groupBox2.Controls.Add(this.BrightnessUnits);
			this.groupBox2.Controls.Add(this.StrengthLabel);
			this.groupBox2.Location = new System.Drawing.Point(15, 188);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(310, 112);
			this.groupBox2.TabIndex = 17;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Brightness";
			// 
			// FromFileCheck
			// 
			this.FromFileCheck.AutoSize = true;
			this.FromFileCheck.Location = new System.Drawing.Point(6, 46);
			this.FromFileCheck.Name = "FromFileCheck";
			this.FromFileCheck.Size = new System.Drawing.Size(68, 17);
			this.FromFileCheck.TabIndex = 2;
			this.FromFileCheck.Text = "From File";
			this.FromFileCheck.UseVisualStyleBackColor = true;
			this.FromFileCheck.CheckedChanged += new EventHandler(this.FromFileCheck_CheckedChanged);
			// 
			// Strength
			// 
			this.Strength.DecimalPlaces = 3;
			this.Strength.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.Strength.Location = new System.Drawing.Point(228, 86);
			this.Strength.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
			this.Strength.Name = "Strength";
			this.Strength.Size = new System.Drawing.Size(64, 20);
			this.Strength.TabIndex = 1;
			this.Strength.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.Strength.ValueChanged += new EventHandler(this.Strength_ValueChanged);
			// 
			// BrightnessEdit
			// 
			this.BrightnessEdit.DecimalPlaces = 2;
			this.BrightnessEdit.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.BrightnessEdit.Location = new System.Drawing.Point(6, 19);
			this.BrightnessEdit.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
			this.BrightnessEdit.Name = "BrightnessEdit";
			this.BrightnessEdit.Size = new System.Drawing.Size(77, 20);
			this.BrightnessEdit.TabIndex = 1;
			this.BrightnessEdit.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.BrightnessEdit.ValueChanged += new EventHandler(this.BrightnessEdit_ValueChanged);
			// 
			// BrightnessUnits
			// 
			this.BrightnessUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.BrightnessUnits.FormattingEnabled = true;
			this.BrightnessUnits.Items.AddRange(new object[] {
            "Incandescent Watts",
            "Lumens"});
			this.BrightnessUnits.Location = new System.Drawing.Point(89, 19);
			this.BrightnessUnits.Name = "BrightnessUnits";
			this.BrightnessUnits.Size = new System.Drawing.Size(203, 21);
			this.BrightnessUnits.TabIndex = 0;
			this.BrightnessUnits.SelectedIndexChanged += new EventHandler(this.BrightnessUnits_SelectedIndexChanged);
			// 
			// StrengthLabel
			// 
			this.StrengthLabel.Location = new System.Drawing.Point(100, 84);
			this.StrengthLabel.Name = "StrengthLabel";
			this.StrengthLabel.Size = new System.Drawing.Size(127, 20);
			this.StrengthLabel.TabIndex = 1;
			this.StrengthLabel.Text = "Strength:";
			this.StrengthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// DistributionGroup
			// 
			this.DistributionGroup.Controls.Add(this.FileName);
			this.DistributionGroup.Controls.Add(this.Browse);
			this.DistributionGroup.Controls.Add(this.Diffuser);
			this.DistributionGroup.Controls.Add(this.BeamAngle);
			this.DistributionGroup.Controls.Add(this.diffuserLabel);
			this.DistributionGroup.Controls.Add(this.Distribution);
			this.DistributionGroup.Controls.Add(this.BeamAngleLabel);
			this.DistributionGroup.Location = new System.Drawing.Point(14, 65);
			this.DistributionGroup.Name = "DistributionGroup";
			this.DistributionGroup.Size = new System.Drawing.Size(311, 117);
			this.DistributionGroup.TabIndex = 18;
			this.DistributionGroup.TabStop = false;
			this.DistributionGroup.Text = "Light Pattern";
			// 
			// FileName
			// 
			this.FileName.Location = new System.Drawing.Point(106, 86);
			this.FileName.Name = "FileName";
			this.FileName.Size = new System.Drawing.Size(187, 18);
			this.FileName.TabIndex = 3;
			this.FileName.Text = "c:\\ies\\test.ies";
			// 
			// Browse
			// 
			this.Browse.Enabled = false;
			this.Browse.Location = new System.Drawing.Point(6, 81);
			this.Browse.Name = "Browse";
			this.Browse.Size = new System.Drawing.Size(94, 23);
			this.Browse.TabIndex = 2;
			this.Browse.Text = "Browse...";
			this.Browse.UseVisualStyleBackColor = true;
			this.Browse.Click += new EventHandler(this.Browse_Click);
			// 
			// Diffuser
			// 
			this.Diffuser.DecimalPlaces = 3;
			this.Diffuser.Enabled = false;
			this.Diffuser.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.Diffuser.Location = new System.Drawing.Point(228, 54);
			this.Diffuser.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
			this.Diffuser.Name = "Diffuser";
			this.Diffuser.Size = new System.Drawing.Size(64, 20);
			this.Diffuser.TabIndex = 1;
			this.Diffuser.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
			this.Diffuser.ValueChanged += new EventHandler(this.Diffuser_ValueChanged);
			// 
			// BeamAngle
			// 
			this.BeamAngle.DecimalPlaces = 1;
			this.BeamAngle.Enabled = false;
			this.BeamAngle.Location = new System.Drawing.Point(228, 28);
			this.BeamAngle.Maximum = new decimal(new int[] {
            140,
            0,
            0,
            0});
			this.BeamAngle.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.BeamAngle.Name = "BeamAngle";
			this.BeamAngle.Size = new System.Drawing.Size(64, 20);
			this.BeamAngle.TabIndex = 1;
			this.BeamAngle.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.BeamAngle.ValueChanged += new EventHandler(this.BeamAngle_ValueChanged);
			// 
			// diffuserLabel
			// 
			this.diffuserLabel.Location = new System.Drawing.Point(116, 52);
			this.diffuserLabel.Name = "diffuserLabel";
			this.diffuserLabel.Size = new System.Drawing.Size(109, 20);
			this.diffuserLabel.TabIndex = 1;
			this.diffuserLabel.Text = "Diffuser:";
			this.diffuserLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Distribution
			// 
			this.Distribution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Distribution.FormattingEnabled = true;
			this.Distribution.Items.AddRange(new object[] {
            "Omnidirectional",
            "Spot",
            "Diffuse",
            "Goniometry File"});
			this.Distribution.Location = new System.Drawing.Point(119, 0);
			this.Distribution.Name = "Distribution";
			this.Distribution.Size = new System.Drawing.Size(174, 21);
			this.Distribution.TabIndex = 0;
			this.Distribution.SelectedIndexChanged += new EventHandler(this.Distribution_SelectedIndexChanged);
			// 
			// BeamAngleLabel
			// 
			this.BeamAngleLabel.Location = new System.Drawing.Point(116, 26);
			this.BeamAngleLabel.Name = "BeamAngleLabel";
			this.BeamAngleLabel.Size = new System.Drawing.Size(109, 20);
			this.BeamAngleLabel.TabIndex = 1;
			this.BeamAngleLabel.Text = "Beam Angle:";
			this.BeamAngleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// NameLabel
			// 
			this.NameLabel.Location = new System.Drawing.Point(14, 36);
			this.NameLabel.Name = "NameLabel";
			this.NameLabel.Size = new System.Drawing.Size(67, 23);
			this.NameLabel.TabIndex = 16;
			this.NameLabel.Text = "Name:";
			this.NameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// NameEdit
			// 
			this.NameEdit.Location = new System.Drawing.Point(87, 39);
			this.NameEdit.Name = "NameEdit";
			this.NameEdit.Size = new System.Drawing.Size(219, 20);
			this.NameEdit.TabIndex = 15;
			this.NameEdit.TextChanged += new EventHandler(this.NameEdit_TextChanged);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(159, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(99, 20);
			this.label1.TabIndex = 1;
			this.label1.Text = "Channel:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Channel
			// 
			this.Channel.Location = new System.Drawing.Point(264, 15);
			this.Channel.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.Channel.Name = "Channel";
			this.Channel.Size = new System.Drawing.Size(42, 20);
			this.Channel.TabIndex = 1;
			this.Channel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.Channel.ValueChanged += new System.EventHandler(this.Channel_ValueChanged);
			// 
			// LightPropsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(338, 461);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.Channel);
			this.Controls.Add(this.Cancel);
			this.Controls.Add(this.OK);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.VisCheck);
			this.Controls.Add(this.OnCheck);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.DistributionGroup);
			this.Controls.Add(this.NameLabel);
			this.Controls.Add(this.NameEdit);
			this.Name = "LightPropsForm";
			this.Text = "Light Properties";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Strength)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BrightnessEdit)).EndInit();
			this.DistributionGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Diffuser)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BeamAngle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Channel)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		
		private void OK_Click(object sender, EventArgs e) 
		{
			// Setting DialogResult before Close lets the code that called ShowDialog read the
			// outcome.
			DialogResult = DialogResult.OK;
			this.Close();
		}

		private void Cancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			this.Close();			
		}

		private unsafe void OnCheck_CheckedChanged(object sender, EventArgs e) 
		{
			if(m_bIgnore != 0)
				return;
			
			// Restoring WindowText clears any grey mark from Init, since all lights now share the
			// value.
			this.OnCheck.ForeColor = System.Drawing.Color.FromKnownColor(KnownColor.WindowText);
			for(int i=0; i<m_nLights; i++)
			{
				if(this.OnCheck.Checked)
				{
					// Only the turned-on bit changes; the uint casts keep the complement in
					// unsigned arithmetic.
					m_pLight[i].m_Flags = (int)((uint)m_pLight[i].m_Flags | (uint)LAR_LIGHTFLAGS.LAR_LIGHTFLAGS_TURNEDON);
				}
				else
				{
					m_pLight[i].m_Flags = (int)((uint)m_pLight[i].m_Flags & ~(uint)LAR_LIGHTFLAGS.LAR_LIGHTFLAGS_TURNEDON);
				}
			}
		}

		private unsafe void VisCheck_CheckedChanged(object sender, EventArgs e)
		{
			if(m_bIgnore != 0)
				return;

			this.VisCheck.ForeColor = System.Drawing.Color.FromKnownColor(KnownColor.WindowText);			
			for(int i=0; i<m_nLights; i++)
			{
				if(this.VisCheck.Checked)
				{
					m_pLight[i].m_Flags = (int)((uint)m_pLight[i].m_Flags | (uint)LAR_LIGHTFLAGS.LAR_LIGHTFLAGS_VISIBLE);
				}
				else
				{
					m_pLight[i].m_Flags = (int)((uint)m_pLight[i].m_Flags & ~(uint)LAR_LIGHTFLAGS.LAR_LIGHTFLAGS_VISIBLE);
				}
			}
		}

		private unsafe void ObjectColor_CheckedChanged(object sender, EventArgs e)
		{
			if(m_bIgnore != 0)
				return;

			this.ObjectColor.ForeColor = System.Drawing.Color.FromKnownColor(KnownColor.WindowText);			

			for(int i=0; i<m_nLights; i++)
			{
				if(this.ObjectColor.Checked)
				{
					// This option is stored in m_Flags2, not m_Flags.
					m_pLight[i].m_Flags2 = (int)((uint)m_pLight[i].m_Flags2 | (uint)LAR_LIGHTFLAGS2.LAR_LIGHTFLAGS2_USEOBJCOLOR);
				}
				else
				{
					m_pLight[i].m_Flags2 = (int)((uint)m_pLight[i].m_Flags2 & ~(uint)LAR_LIGHTFLAGS2.LAR_LIGHTFLAGS2_USEOBJCOLOR);
				}
			}
		}

		private unsafe void Strength_ValueChanged(object sender, EventArgs e)
		{
			if(m_bIgnore != 0)
				return;
			
			this.Strength.ForeColor = System.Drawing.Color.FromKnownColor(KnownColor.WindowText);
			for(int i=0; i<m_nLights; i++)
			{
				// The control caps this at 0 to 1000000 with three decimals.
				m_pLight[i].m_Brightness = decimal.ToSingle(this.Strength.Value);
			}
		}
		
		/// <summary>
		/// The controls from the first light; a setting that differs among the lights shows in
		/// grey (m_Varies counts them) until it is edited, which then sets it on every light.
		/// </summary>
		public unsafe void Init()
		{
			// Set first, because every control assignment below raises its change event.
			m_bIgnore = 1;
			m_Varies = 0;
			CArLight* p = m_pLight;
			uint flags = (uint)p->m_Flags;
			OnCheck.Checked = (flags & (uint)LAR_LIGHTFLAGS.LAR_LIGHTFLAGS_TURNEDON) != 0;
			VisCheck.Checked = (flags & (uint)LAR_LIGHTFLAGS.LAR_LIGHTFLAGS_VISIBLE) != 0;
			FromFileCheck.Checked = (flags & (uint)LAR_LIGHTFLAGS.LAR_LIGHTFLAGS_OUTPUTFROMFILE) != 0;
			ObjectColor.Checked = ((uint)p->m_Flags2 & (uint)LAR_LIGHTFLAGS2.LAR_LIGHTFLAGS2_USEOBJCOLOR) != 0;
			// NumericUpDown.Value throws outside Minimum..Maximum, so a stored brightness of
			// 2000000 shows as 1000000.
			Strength.Value = Clamp(Strength, p->m_Brightness);
			// Index 0 is "Incandescent Watts" and index 1 is "Lumens".
			BrightnessUnits.SelectedIndex = (flags & (uint)LAR_LIGHTFLAGS.LAR_LIGHTFLAGS_WATTS) != 0 ? 0 : 1;
			// This must follow the unit selection, because the displayed output depends on it.
			ShowOutput();
			// The value is clamped to the four list items, so a stored 5 shows "Goniometry File";
			// the light itself keeps 5.
			Distribution.SelectedIndex = Math.Max(0, Math.Min(3, p->m_Distribution));
			BeamAngle.Value = Clamp(BeamAngle, p->m_BeamAngle);
			Diffuser.Value = Clamp(Diffuser, p->m_Diffuser);
			Channel.Value = Clamp(Channel, p->m_Channel);
			NameEdit.Text = new string(p->m_szName);
			NameEdit.Enabled = m_nLights == 1;
			FileName.Text = new string(p->m_szFile);
			// The color comes from m_pCol, not from the light.
			Color.BackColor = System.Drawing.Color.FromArgb(Module1.ColorByte(m_pCol[0]), Module1.ColorByte(m_pCol[1]), Module1.ColorByte(m_pCol[2]));
			EnablePattern();
			for (int i = 1; i < m_nLights; i++)
			{
				CArLight* q = m_pLight + i;
				// XOR leaves a bit set only where the two lights differ; 0b0101 ^ 0b0100 gives
				// 0b0001, so only that flag counts as varying.
				uint diff = (uint)(q->m_Flags ^ p->m_Flags);
				Varies(OnCheck, (diff & (uint)LAR_LIGHTFLAGS.LAR_LIGHTFLAGS_TURNEDON) != 0);
				Varies(VisCheck, (diff & (uint)LAR_LIGHTFLAGS.LAR_LIGHTFLAGS_VISIBLE) != 0);
				Varies(FromFileCheck, (diff & (uint)LAR_LIGHTFLAGS.LAR_LIGHTFLAGS_OUTPUTFROMFILE) != 0);
				// The whole m_Flags2 word is compared, not just the object-color bit.
				Varies(ObjectColor, q->m_Flags2 != p->m_Flags2);
				Varies(Strength, q->m_Brightness != p->m_Brightness);
				// The raw m_Output values are compared, whatever unit is displayed.
				Varies(BrightnessEdit, q->m_Output != p->m_Output);
				Varies(Distribution, q->m_Distribution != p->m_Distribution);
				Varies(BeamAngle, q->m_BeamAngle != p->m_BeamAngle);
				Varies(Diffuser, q->m_Diffuser != p->m_Diffuser);
				Varies(Channel, q->m_Channel != p->m_Channel);
			}
			m_bIgnore = 0;
		}

		private void Varies(Control c, bool differs)
		{
			// A control that is already grey is not counted again. With three lights on different
			// channels, the channel still adds one to m_Varies.
			if (!differs || c.ForeColor == System.Drawing.Color.FromKnownColor(KnownColor.GrayText))
				return;
			c.ForeColor = System.Drawing.Color.FromKnownColor(KnownColor.GrayText);
			m_Varies++;
		}

		private static decimal Clamp(NumericUpDown c, float v)
		{
			// Casting NaN or infinity to decimal throws OverflowException.
			return Math.Max(c.Minimum, Math.Min(c.Maximum, (decimal)v));
		}

		// The first light's output in the chosen unit (watts are lumens / 17).
		private unsafe void ShowOutput()
		{
			// Only the first light is read. With watts selected, 1700 lumens displays as 100.
			float output = m_pLight->m_Output;
			if (BrightnessUnits.SelectedIndex == 0)
				output /= 17.0f;
			BrightnessEdit.Value = Clamp(BrightnessEdit, output);
		}

		private void EnablePattern()
		{
			// Index 1 is Spot, 2 is Diffuse and 3 is Goniometry File; Omnidirectional disables all
			// of these controls.
			BeamAngle.Enabled = Distribution.SelectedIndex == 1;
			BeamAngleLabel.Enabled = Distribution.SelectedIndex == 1;
			Diffuser.Enabled = Distribution.SelectedIndex == 2;
			Browse.Enabled = Distribution.SelectedIndex == 3;
			FromFileCheck.Enabled = Distribution.SelectedIndex == 3;
		}

		private unsafe void SetFlag(CheckBox box, LAR_LIGHTFLAGS flag)
		{
			// The caller is responsible for checking m_bIgnore before calling this.
			box.ForeColor = System.Drawing.Color.FromKnownColor(KnownColor.WindowText);
			for (int i = 0; i < m_nLights; i++)
				m_pLight[i].m_Flags = box.Checked ? (int)((uint)m_pLight[i].m_Flags | (uint)flag) : (int)((uint)m_pLight[i].m_Flags & ~(uint)flag);
		}

		private unsafe void Color_Click(object sender, EventArgs e)
		{
			// The button is repainted from m_pCol only when the picker returns nonzero.
			if (Module1.PickFormColor(this, null) != 0)
				Color.BackColor = Module1.ColorOf(m_pCol);
		}

		private void FromFileCheck_CheckedChanged(object sender, EventArgs e)
		{
			if (m_bIgnore != 0)
				return;
			SetFlag(FromFileCheck, LAR_LIGHTFLAGS.LAR_LIGHTFLAGS_OUTPUTFROMFILE);
			// When output comes from the file, the brightness box is locked.
			BrightnessEdit.Enabled = !FromFileCheck.Checked;
		}

		private unsafe void BrightnessEdit_ValueChanged(object sender, EventArgs e)
		{
			if (m_bIgnore != 0)
				return;
			BrightnessEdit.ForeColor = System.Drawing.Color.FromKnownColor(KnownColor.WindowText);
			// Lumens are stored internally, so 100 entered in watts is stored as 1700.
			float output = decimal.ToSingle(BrightnessEdit.Value) * (BrightnessUnits.SelectedIndex == 0 ? 17.0f : 1.0f);
			for (int i = 0; i < m_nLights; i++)
				m_pLight[i].m_Output = output;
		}

		private unsafe void BrightnessUnits_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_bIgnore != 0)
				return;
			// Only the unit flag changes here; the stored m_Output stays as it was.
			bool watts = BrightnessUnits.SelectedIndex == 0;
			for (int i = 0; i < m_nLights; i++)
				m_pLight[i].m_Flags = watts ? (int)((uint)m_pLight[i].m_Flags | (uint)LAR_LIGHTFLAGS.LAR_LIGHTFLAGS_WATTS)
					: (int)((uint)m_pLight[i].m_Flags & ~(uint)LAR_LIGHTFLAGS.LAR_LIGHTFLAGS_WATTS);
			// The guard keeps BrightnessEdit_ValueChanged from writing the re-displayed value
			// back, which is rounded to two decimals. For example, 1700 lumens becomes 100 shown
			// without being rewritten.
			m_bIgnore = 1;
			ShowOutput();
			m_bIgnore = 0;
		}

		private unsafe void Browse_Click(object sender, EventArgs e)
		{
			openFileDialog1.Filter = "Photometric Files (*.ies)|*.ies|All Files (*.*)|*.*";
			// The dialog opens at the currently displayed path.
			openFileDialog1.FileName = FileName.Text;
			if (openFileDialog1.ShowDialog(this) != DialogResult.OK)
				return;
			// The chosen path goes into each light's 260-character buffer.
			FileName.Text = openFileDialog1.FileName;
			for (int i = 0; i < m_nLights; i++)
				Module1.CopyChars(openFileDialog1.FileName, m_pLight[i].m_szFile, 260);
		}

		private unsafe void Diffuser_ValueChanged(object sender, EventArgs e)
		{
			if (m_bIgnore != 0)
				return;
			Diffuser.ForeColor = System.Drawing.Color.FromKnownColor(KnownColor.WindowText);
			for (int i = 0; i < m_nLights; i++)
				m_pLight[i].m_Diffuser = decimal.ToSingle(Diffuser.Value);
		}

		private unsafe void BeamAngle_ValueChanged(object sender, EventArgs e)
		{
			if (m_bIgnore != 0)
				return;
			BeamAngle.ForeColor = System.Drawing.Color.FromKnownColor(KnownColor.WindowText);
			for (int i = 0; i < m_nLights; i++)
				m_pLight[i].m_BeamAngle = decimal.ToSingle(BeamAngle.Value);
		}

		private unsafe void Distribution_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_bIgnore != 0)
				return;
			Distribution.ForeColor = System.Drawing.Color.FromKnownColor(KnownColor.WindowText);
			for (int i = 0; i < m_nLights; i++)
				m_pLight[i].m_Distribution = Distribution.SelectedIndex;
			EnablePattern();
		}

		private unsafe void NameEdit_TextChanged(object sender, EventArgs e)
		{
			// With several lights the name box is disabled, and this check guarantees nothing is
			// written.
			if (m_bIgnore != 0 || m_nLights != 1)
				return;
			// The name is copied into the first light's 64-character buffer.
			Module1.CopyChars(NameEdit.Text, m_pLight->m_szName, 64);
		}

		private unsafe void Channel_ValueChanged(object sender, EventArgs e)
		{
			if (m_bIgnore != 0)
				return;
			Channel.ForeColor = System.Drawing.Color.FromKnownColor(KnownColor.WindowText);
			for (int i = 0; i < m_nLights; i++)
				m_pLight[i].m_Channel = (int)Channel.Value;
		}

		public unsafe void SetColor(float *pCol)
		{
			// Copies three floats into m_pCol; the button color is only refreshed by Init or
			// Color_Click.
			for(int a=0; a < 3; a++)
				m_pCol[a] = pCol[a];
		}


		public unsafe void GetColor(float *pCol)
		{
			// Copies the three components out to the caller's buffer.
			for(int a=0; a < 3; a++)
				pCol[a] = m_pCol[a];
		}
	}
}
