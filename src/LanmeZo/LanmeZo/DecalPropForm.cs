/*
 * Edits one decal's settings in a modal dialog. SetControls copies the decal, read through Decal,
 * into the controls. It raises m_bIgnore so the flag handlers do not write while the controls
 * fill. OK copies the values back, clears m_bIgnore and calls the three flag handlers directly, so
 * the flag bits go through Module1.SetDecalFlag. A click on the image button opens a file dialog,
 * unless pickColor has turned on the dropper, in which case the clicked pixel becomes the mask
 * colour.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LanmeZo
{
	public partial class DecalPropForm : Form
	{

		private NumericUpDown colorSpinner;
		private Label label1;
		private NumericUpDown bumpSpinner;
		private Label label2;
		private GroupBox groupBox1;
		private GroupBox groupBox2;
		private CheckBox metallicCheck;
		private NumericUpDown specularSpinner;
		private Label label3;
		private NumericUpDown sharpnessSpinner;
		private Label label4;
		private Button imageButton;
		private GroupBox groupBox3;
		private Button okButton;
		private Button cancelButton;
		private OpenFileDialog openFileDialog1;
		private ComboBox maskType;
		private CheckBox transparentCheck;
		private Button pickColor;
		private Button maskColor;
		private CheckBox reverseCheck;
		private ToolTip toolTip1;
		private Label sensitivityLabel;
		private NumericUpDown Blur;
		private NumericUpDown Sensitivity;
		private Label blurLabel;
		private CheckBox DoubleSided;
		private CheckBox Mirror;
		private GroupBox Advanced;
		private ComboBox ProjectionDir;
		private Label label5;
		private NumericUpDown Transparency;
		private Label label6;
		private NumericUpDown IOR;
		private Label label7;
		private CheckBox Glossy;

		private IContainer components = null;
		/// <summary>
		/// Decal edited by this dialog, read through Decal and passed to SetDecalFlag; it must be
		/// set before SetControls or OK.
		/// </summary>
		public unsafe CArDecal* m_pDecal = null;
		public unsafe CCPServices* m_pHost = null;
		public string m_pFileName = null;
		/// <summary>
		/// Nonzero makes the Mirror, DoubleSided and ProjectionDir handlers return without writing
		/// any flag.
		/// </summary>
		public int m_bIgnore = 0;
		/// <summary>
		/// 0 or 1, flipped by pickColor_Click; while 1, the image button samples pixels instead of
		/// opening files.
		/// </summary>
		public int m_Dropper;
		public Cursor m_pDropperCursor;
		public unsafe float* m_pCol = null;
		
		public DecalPropForm()
		{
			// Set true once InitializeComponent returns; if that call throws, the finally disposes
			// the form before the exception leaves the constructor.
			bool fail = false;
			try
			{
				InitializeComponent();
				fail = true;
			}
			finally
			{
				if (!fail)
				{
					base.Dispose(true);
				}
			}
		}
		
		private void DisposeComponents()
		{
			if (components != null)
			{
				IDisposable dispose = this.components;
				if (dispose != null)
				{
					dispose.Dispose();
				}
			}
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.colorSpinner = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.bumpSpinner = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.Glossy = new System.Windows.Forms.CheckBox();
			this.metallicCheck = new System.Windows.Forms.CheckBox();
			this.specularSpinner = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.sharpnessSpinner = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.imageButton = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.blurLabel = new System.Windows.Forms.Label();
			this.sensitivityLabel = new System.Windows.Forms.Label();
			this.Blur = new System.Windows.Forms.NumericUpDown();
			this.Sensitivity = new System.Windows.Forms.NumericUpDown();
			this.transparentCheck = new System.Windows.Forms.CheckBox();
			this.pickColor = new System.Windows.Forms.Button();
			this.maskColor = new System.Windows.Forms.Button();
			this.reverseCheck = new System.Windows.Forms.CheckBox();
			this.maskType = new System.Windows.Forms.ComboBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.DoubleSided = new System.Windows.Forms.CheckBox();
			this.Mirror = new System.Windows.Forms.CheckBox();
			this.Advanced = new System.Windows.Forms.GroupBox();
			this.IOR = new System.Windows.Forms.NumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.Transparency = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.ProjectionDir = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.colorSpinner)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bumpSpinner)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.specularSpinner)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sharpnessSpinner)).BeginInit();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Blur)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Sensitivity)).BeginInit();
			this.Advanced.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.IOR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Transparency)).BeginInit();
			this.SuspendLayout();
			// 
			// colorSpinner
			// 
			this.colorSpinner.Location = new System.Drawing.Point(113, 29);
			this.colorSpinner.Name = "colorSpinner";
			this.colorSpinner.Size = new System.Drawing.Size(63, 20);
			this.colorSpinner.TabIndex = 0;
			this.colorSpinner.ValueChanged += new System.EventHandler(this.colorSpinner_ValueChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(19, 31);
			this.label1.Name = "label1";
			this.label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label1.Size = new System.Drawing.Size(88, 18);
			this.label1.TabIndex = 1;
			this.label1.Text = "Color:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// bumpSpinner
			// 
			this.bumpSpinner.Location = new System.Drawing.Point(113, 55);
			this.bumpSpinner.Name = "bumpSpinner";
			this.bumpSpinner.Size = new System.Drawing.Size(63, 20);
			this.bumpSpinner.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(19, 57);
			this.label2.Name = "label2";
			this.label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label2.Size = new System.Drawing.Size(88, 18);
			this.label2.TabIndex = 1;
			this.label2.Text = "Bump:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.colorSpinner);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.bumpSpinner);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(12, 216);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(205, 88);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Strength";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.Glossy);
			this.groupBox2.Controls.Add(this.metallicCheck);
			this.groupBox2.Controls.Add(this.specularSpinner);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.sharpnessSpinner);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Location = new System.Drawing.Point(12, 321);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(205, 140);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Reflective Finish";
			// 
			// Glossy
			// 
			this.Glossy.AutoSize = true;
			this.Glossy.Location = new System.Drawing.Point(19, 113);
			this.Glossy.Name = "Glossy";
			this.Glossy.Size = new System.Drawing.Size(57, 17);
			this.Glossy.TabIndex = 3;
			this.Glossy.Text = "Glossy";
			this.Glossy.UseVisualStyleBackColor = true;
			this.Glossy.CheckedChanged += new System.EventHandler(this.Glossy_CheckedChanged);
			// 
			// metallicCheck
			// 
			this.metallicCheck.AutoSize = true;
			this.metallicCheck.Location = new System.Drawing.Point(19, 90);
			this.metallicCheck.Name = "metallicCheck";
			this.metallicCheck.Size = new System.Drawing.Size(62, 17);
			this.metallicCheck.TabIndex = 2;
			this.metallicCheck.Text = "Metallic";
			this.metallicCheck.UseVisualStyleBackColor = true;
			this.metallicCheck.CheckedChanged += new System.EventHandler(this.metallicCheck_CheckedChanged);
			// 
			// specularSpinner
			// 
			this.specularSpinner.Location = new System.Drawing.Point(113, 29);
			this.specularSpinner.Name = "specularSpinner";
			this.specularSpinner.Size = new System.Drawing.Size(63, 20);
			this.specularSpinner.TabIndex = 0;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(19, 57);
			this.label3.Name = "label3";
			this.label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label3.Size = new System.Drawing.Size(88, 18);
			this.label3.TabIndex = 1;
			this.label3.Text = "Sharpness:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// sharpnessSpinner
			// 
			this.sharpnessSpinner.Location = new System.Drawing.Point(113, 55);
			this.sharpnessSpinner.Name = "sharpnessSpinner";
			this.sharpnessSpinner.Size = new System.Drawing.Size(63, 20);
			this.sharpnessSpinner.TabIndex = 0;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(19, 31);
			this.label4.Name = "label4";
			this.label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label4.Size = new System.Drawing.Size(88, 18);
			this.label4.TabIndex = 1;
			this.label4.Text = "Intensity:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// imageButton
			// 
			this.imageButton.Location = new System.Drawing.Point(13, 13);
			this.imageButton.Name = "imageButton";
			this.imageButton.Size = new System.Drawing.Size(204, 182);
			this.imageButton.TabIndex = 3;
			this.imageButton.UseVisualStyleBackColor = true;
			this.imageButton.Click += new System.EventHandler(this.imageButton_Click);
			this.imageButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.imageButton_MouseUp);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.blurLabel);
			this.groupBox3.Controls.Add(this.sensitivityLabel);
			this.groupBox3.Controls.Add(this.Blur);
			this.groupBox3.Controls.Add(this.Sensitivity);
			this.groupBox3.Controls.Add(this.transparentCheck);
			this.groupBox3.Controls.Add(this.pickColor);
			this.groupBox3.Controls.Add(this.maskColor);
			this.groupBox3.Controls.Add(this.reverseCheck);
			this.groupBox3.Controls.Add(this.maskType);
			this.groupBox3.Location = new System.Drawing.Point(224, 13);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(191, 182);
			this.groupBox3.TabIndex = 4;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Masking";
			// 
			// blurLabel
			// 
			this.blurLabel.Location = new System.Drawing.Point(7, 121);
			this.blurLabel.Name = "blurLabel";
			this.blurLabel.Size = new System.Drawing.Size(119, 18);
			this.blurLabel.TabIndex = 4;
			this.blurLabel.Text = "Blur:";
			this.blurLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// sensitivityLabel
			// 
			this.sensitivityLabel.Location = new System.Drawing.Point(7, 95);
			this.sensitivityLabel.Name = "sensitivityLabel";
			this.sensitivityLabel.Size = new System.Drawing.Size(119, 23);
			this.sensitivityLabel.TabIndex = 4;
			this.sensitivityLabel.Text = "Sensitivity:";
			this.sensitivityLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// Blur
			// 
			this.Blur.DecimalPlaces = 2;
			this.Blur.Location = new System.Drawing.Point(130, 119);
			this.Blur.Name = "Blur";
			this.Blur.Size = new System.Drawing.Size(56, 20);
			this.Blur.TabIndex = 3;
			// 
			// Sensitivity
			// 
			this.Sensitivity.DecimalPlaces = 2;
			this.Sensitivity.Location = new System.Drawing.Point(129, 93);
			this.Sensitivity.Name = "Sensitivity";
			this.Sensitivity.Size = new System.Drawing.Size(56, 20);
			this.Sensitivity.TabIndex = 3;
			// 
			// transparentCheck
			// 
			this.transparentCheck.AutoSize = true;
			this.transparentCheck.Location = new System.Drawing.Point(7, 159);
			this.transparentCheck.Name = "transparentCheck";
			this.transparentCheck.Size = new System.Drawing.Size(83, 17);
			this.transparentCheck.TabIndex = 2;
			this.transparentCheck.Text = "Transparent";
			this.transparentCheck.UseVisualStyleBackColor = true;
			// 
			// pickColor
			// 
			this.pickColor.Location = new System.Drawing.Point(6, 47);
			this.pickColor.Name = "pickColor";
			this.pickColor.Size = new System.Drawing.Size(36, 38);
			this.pickColor.TabIndex = 1;
			this.pickColor.UseVisualStyleBackColor = true;
			this.pickColor.Click += new System.EventHandler(this.pickColor_Click);
			// 
			// maskColor
			// 
			this.maskColor.Location = new System.Drawing.Point(48, 47);
			this.maskColor.Name = "maskColor";
			this.maskColor.Size = new System.Drawing.Size(75, 23);
			this.maskColor.TabIndex = 1;
			this.maskColor.UseVisualStyleBackColor = true;
			this.maskColor.Click += new System.EventHandler(this.maskColor_Click);
			// 
			// reverseCheck
			// 
			this.reverseCheck.AutoSize = true;
			this.reverseCheck.Location = new System.Drawing.Point(7, 141);
			this.reverseCheck.Name = "reverseCheck";
			this.reverseCheck.Size = new System.Drawing.Size(66, 17);
			this.reverseCheck.TabIndex = 2;
			this.reverseCheck.Text = "Reverse";
			this.reverseCheck.UseVisualStyleBackColor = true;
			// 
			// maskType
			// 
			this.maskType.FormattingEnabled = true;
			this.maskType.Items.AddRange(new object[] {
            "None",
            "Color",
            "Alpha"});
			this.maskType.Location = new System.Drawing.Point(7, 20);
			this.maskType.Name = "maskType";
			this.maskType.Size = new System.Drawing.Size(178, 21);
			this.maskType.TabIndex = 0;
			this.maskType.SelectedIndexChanged += new System.EventHandler(this.maskType_SelectedIndexChanged);
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(141, 467);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 5;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(222, 467);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 6;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// toolTip1
			// 
			this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
			// 
			// DoubleSided
			// 
			this.DoubleSided.AutoSize = true;
			this.DoubleSided.Location = new System.Drawing.Point(8, 29);
			this.DoubleSided.Name = "DoubleSided";
			this.DoubleSided.Size = new System.Drawing.Size(90, 17);
			this.DoubleSided.TabIndex = 7;
			this.DoubleSided.Text = "Double Sided";
			this.DoubleSided.UseVisualStyleBackColor = true;
			this.DoubleSided.CheckedChanged += new System.EventHandler(this.DoubleSided_CheckedChanged);
			// 
			// Mirror
			// 
			this.Mirror.AutoSize = true;
			this.Mirror.Location = new System.Drawing.Point(8, 52);
			this.Mirror.Name = "Mirror";
			this.Mirror.Size = new System.Drawing.Size(52, 17);
			this.Mirror.TabIndex = 7;
			this.Mirror.Text = "Mirror";
			this.Mirror.UseVisualStyleBackColor = true;
			this.Mirror.CheckedChanged += new System.EventHandler(this.Mirror_CheckedChanged);
			// 
			// Advanced
			// 
			this.Advanced.Controls.Add(this.IOR);
			this.Advanced.Controls.Add(this.label7);
			this.Advanced.Controls.Add(this.Transparency);
			this.Advanced.Controls.Add(this.label6);
			this.Advanced.Controls.Add(this.label5);
			this.Advanced.Controls.Add(this.ProjectionDir);
			this.Advanced.Controls.Add(this.DoubleSided);
			this.Advanced.Controls.Add(this.Mirror);
			this.Advanced.Location = new System.Drawing.Point(223, 216);
			this.Advanced.Name = "Advanced";
			this.Advanced.Size = new System.Drawing.Size(191, 245);
			this.Advanced.TabIndex = 8;
			this.Advanced.TabStop = false;
			this.Advanced.Text = "Advanced";
			// 
			// IOR
			// 
			this.IOR.Location = new System.Drawing.Point(124, 186);
			this.IOR.Name = "IOR";
			this.IOR.Size = new System.Drawing.Size(63, 20);
			this.IOR.TabIndex = 10;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(10, 188);
			this.label7.Name = "label7";
			this.label7.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label7.Size = new System.Drawing.Size(108, 18);
			this.label7.TabIndex = 11;
			this.label7.Text = "IOR:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Transparency
			// 
			this.Transparency.Location = new System.Drawing.Point(124, 160);
			this.Transparency.Name = "Transparency";
			this.Transparency.Size = new System.Drawing.Size(63, 20);
			this.Transparency.TabIndex = 3;
			this.Transparency.ValueChanged += new System.EventHandler(this.Transparency_ValueChanged);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(10, 162);
			this.label6.Name = "label6";
			this.label6.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label6.Size = new System.Drawing.Size(108, 18);
			this.label6.TabIndex = 4;
			this.label6.Text = "Transparency:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(7, 83);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(102, 13);
			this.label5.TabIndex = 9;
			this.label5.Text = "Projection Direction:";
			// 
			// ProjectionDir
			// 
			this.ProjectionDir.FormattingEnabled = true;
			this.ProjectionDir.Items.AddRange(new object[] {
            "Forward & Backward",
            "Forward",
            "Backward"});
			this.ProjectionDir.Location = new System.Drawing.Point(8, 102);
			this.ProjectionDir.Name = "ProjectionDir";
			this.ProjectionDir.Size = new System.Drawing.Size(179, 21);
			this.ProjectionDir.TabIndex = 8;
			this.ProjectionDir.SelectedIndexChanged += new System.EventHandler(this.ProjectionDir_SelectedIndexChanged);
			// 
			// DecalPropForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(427, 502);
			this.Controls.Add(this.Advanced);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.imageButton);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DecalPropForm";
			this.Text = "Decal Properties";
			((System.ComponentModel.ISupportInitialize)(this.colorSpinner)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bumpSpinner)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.specularSpinner)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sharpnessSpinner)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Blur)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Sensitivity)).EndInit();
			this.Advanced.ResumeLayout(false);
			this.Advanced.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.IOR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Transparency)).EndInit();
			this.ResumeLayout(false);

		}

		private void colorSpinner_ValueChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Starts the dialog at the current file and returns null on cancel, so callers keep the
		/// old file.
		/// </summary>
		private String GetImageFile(String pFileName)
		{
			openFileDialog1.Filter = "Image Files|*.jpg;*.png;*.tif;*.bmp";
			openFileDialog1.FilterIndex = 1;
			openFileDialog1.RestoreDirectory = true;
			openFileDialog1.FileName = pFileName;

			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				return openFileDialog1.FileName;
			}

			return null;
		}
		
		private unsafe HostDecal Decal
		{
			get { return Module1.DecalOf(m_pDecal); }
		}

		/// <summary>
		/// Keeps a stored value inside the spinner's range, since setting Value outside it throws;
		/// with a range of 0 to 100, 150 gives 100 and -3 gives 0.
		/// </summary>
		private static decimal Clamp(NumericUpDown box, float value)
		{
			return Math.Max(box.Minimum, Math.Min(box.Maximum, (decimal)value));
		}

		// Shows the decal's settings; the opener calls it before showing the dialog. m_bIgnore
		// stays raised until OK, so that the flags are written then.
		public unsafe void SetControls()
		{
			HostDecal d = Decal;
			m_bIgnore = 1;
			m_pFileName = d.File;
			m_pDropperCursor = Cursors.Cross;
			ShowImage();
			colorSpinner.Value = Clamp(colorSpinner, d.ColorStrength);
			bumpSpinner.Value = Clamp(bumpSpinner, d.BumpStrength);
			specularSpinner.Value = Clamp(specularSpinner, d.Specular);
			sharpnessSpinner.Value = Clamp(sharpnessSpinner, d.Sharpness);
			metallicCheck.Checked = d.Metallic;
			Glossy.Checked = d.Glossy;
			maskType.SelectedIndex = d.MaskType;
			maskColor.BackColor = d.Color;
			transparentCheck.Checked = d.MaskTransparent;
			reverseCheck.Checked = d.MaskReverse;
			Blur.Value = Clamp(Blur, d.MaskBlur);
			Sensitivity.Value = Clamp(Sensitivity, d.MaskSensitivity);
			DoubleSided.Checked = (d.Flags & 1) != 0;
			Mirror.Checked = (d.Flags & 2) != 0;
			// Bits 4 and 8 both set give index 0, only bit 8 gives 1, and anything else gives 2;
			// for example, Flags 13 gives 0 with DoubleSided checked, and Flags 6 gives 2 with
			// Mirror checked.
			ProjectionDir.SelectedIndex = (d.Flags & 12) == 12 ? 0 : (d.Flags & 8) != 0 ? 1 : 2;
			Transparency.Value = Clamp(Transparency, d.Transparency);
			IOR.Value = Clamp(IOR, d.Ior);
			// Called directly because SelectedIndexChanged does not fire when the index is
			// unchanged.
			EnableMaskControls();
		}

		private void ShowImage()
		{
			// The old bitmap is detached and disposed first, so a missing or empty file name
			// leaves the button blank.
			Image old = imageButton.Image;
			imageButton.Image = null;
			if (old != null) old.Dispose();
			if (string.IsNullOrEmpty(m_pFileName) || !System.IO.File.Exists(m_pFileName))
				return;
			// The loaded image is copied into a bitmap 8 pixels smaller each way and then
			// disposed, so the file is not held open.
			using (Image image = Image.FromFile(m_pFileName))
				imageButton.Image = new Bitmap(image, imageButton.Width - 8, imageButton.Height - 8);
		}

		private void EnableMaskControls()
		{
			// Index 0 (None) disables every mask control, 1 (Color) enables all of them, and 2
			// (Alpha) enables only blur, transparent and reverse.
			bool mask = maskType.SelectedIndex > 0;
			bool color = maskType.SelectedIndex == 1;
			pickColor.Enabled = maskColor.Enabled = Sensitivity.Enabled = sensitivityLabel.Enabled = color;
			transparentCheck.Enabled = reverseCheck.Enabled = Blur.Enabled = blurLabel.Enabled = mask;
		}

		// The mask colour, as the colour picker reads and sets it.
		public unsafe void GetColor(float* pCol)
		{
			Color c = maskColor.BackColor;
			pCol[0] = c.R / 255f;
			pCol[1] = c.G / 255f;
			pCol[2] = c.B / 255f;
		}

		public unsafe void SetColor(float* pCol)
		{
			// Each channel is clamped to the range 0 to 1 and rounded: 0.5 gives 128, and 1.2
			// gives 255.
			maskColor.BackColor = Color.FromArgb((int)(Math.Max(0f, Math.Min(1f, pCol[0])) * 255f + 0.5f), (int)(Math.Max(0f, Math.Min(1f, pCol[1])) * 255f + 0.5f), (int)(Math.Max(0f, Math.Min(1f, pCol[2])) * 255f + 0.5f));
		}

		private void imageButton_Click(object sender, EventArgs e)
		{
			// While the dropper is on, clicks are left to imageButton_MouseUp.
			if (m_Dropper != 0)
				return;
			string file = GetImageFile(m_pFileName);
			if (file == null)
				return;
			m_pFileName = file;
			ShowImage();
		}

		// With the dropper on, the pixel clicked becomes the mask colour.
		private unsafe void imageButton_MouseUp(object sender, MouseEventArgs e)
		{
			Bitmap image = imageButton.Image as Bitmap;
			if (m_Dropper == 0 || image == null)
				return;
			// The bitmap is centred in the button; with a 204 by 182 button and a 196 by 174 image
			// the offset is 4, so a click at (4,4) reads pixel (0,0).
			int x = e.X - (imageButton.Width - image.Width) / 2, y = e.Y - (imageButton.Height - image.Height) / 2;
			if (x < 0 || y < 0 || x >= image.Width || y >= image.Height)
				return;
			Color c = image.GetPixel(x, y);
			float* col = stackalloc float[3] { c.R / 255f, c.G / 255f, c.B / 255f };
			SetColor(col);
			// Turns the dropper off again after a single sample.
			pickColor_Click(sender, e);
		}

		// The colour picker through the decal's colour callback (GetColor, then SetColor on OK).
		private unsafe void maskColor_Click(object sender, EventArgs e)
		{
			Module1.PickFormColor(this, null);
		}

		private void maskType_SelectedIndexChanged(object sender, EventArgs e)
		{
			EnableMaskControls();
		}

		// OK keeps the image, strengths, finish, transparency, IOR, mask and flags in the decal.
		private void okButton_Click(object sender, EventArgs e)
		{
			HostDecal d = Decal;
			d.File = m_pFileName ?? "";
			d.ColorStrength = (float)colorSpinner.Value;
			d.BumpStrength = (float)bumpSpinner.Value;
			d.Specular = (float)specularSpinner.Value;
			d.Sharpness = (float)sharpnessSpinner.Value;
			d.Metallic = metallicCheck.Checked;
			d.Glossy = Glossy.Checked;
			d.Transparency = (float)Transparency.Value;
			d.Ior = (float)IOR.Value;
			d.MaskType = maskType.SelectedIndex;
			d.MaskBlur = (float)Blur.Value;
			d.MaskSensitivity = (float)Sensitivity.Value;
			d.MaskTransparent = transparentCheck.Checked;
			d.MaskReverse = reverseCheck.Checked;
			d.Color = maskColor.BackColor;
			// Lowered before the direct handler calls below so that they write the flags.
			m_bIgnore = 0;
			DoubleSided_CheckedChanged(sender, e);
			Mirror_CheckedChanged(sender, e);
			ProjectionDir_SelectedIndexChanged(sender, e);
			DialogResult = DialogResult.OK;
			Close();
		}

		private void toolTip1_Popup(object sender, PopupEventArgs e)
		{

		}
		
		private void pickColor_Click(object sender, EventArgs e)
		{

			m_Dropper = m_Dropper ^ 1;

			pickColor.FlatStyle = m_Dropper != 0 ? FlatStyle.Flat : FlatStyle.Standard;

			imageButton.Cursor = m_Dropper != 0 ? m_pDropperCursor : Cursors.Default;
		}

		private unsafe void ProjectionDir_SelectedIndexChanged(object sender, EventArgs e)
		{

			if (m_bIgnore != 0)
			{
				return;
			}

			// Index 0 passes mask 12 with value 1, index 1 sets bit 8 and clears bit 4, and index
			// 2 does the reverse; these are the same bits SetControls decodes.
			if (ProjectionDir.SelectedIndex == 0)
			{
				Module1.SetDecalFlag(m_pDecal, 12, 1);
			}
			else if (ProjectionDir.SelectedIndex == 1)
			{
				Module1.SetDecalFlag(m_pDecal, 8, 1);
				Module1.SetDecalFlag(m_pDecal, 4, 0);
			}
			else
			{
				Module1.SetDecalFlag(m_pDecal, 8, 0);
				Module1.SetDecalFlag(m_pDecal, 4, 1);
			}
		}
		
		private unsafe void Mirror_CheckedChanged(object sender, EventArgs e)
		{
			if (m_bIgnore != 0)
			{
				return;
			}
			// Bit 2 holds Mirror, as SetControls reads it.
			Module1.SetDecalFlag(m_pDecal, 2, (Mirror.Checked == true ? 1 : 0));
		}
		
		private unsafe void DoubleSided_CheckedChanged(object sender, EventArgs e)
		{
			if (m_bIgnore != 0)
			{
				return;
			}
			// Bit 1 holds DoubleSided, as SetControls reads it.
			Module1.SetDecalFlag(m_pDecal, 1, (DoubleSided.Checked == true ? 1 : 0));
		}
		
		private void Transparency_ValueChanged(object sender, EventArgs e)
		{
		}
		
		private void Glossy_CheckedChanged(object sender, EventArgs e)
		{
		}
		
		private void metallicCheck_CheckedChanged(object sender, EventArgs e)
		{
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// The base dispose still runs if disposing the components throws.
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
	}
}
