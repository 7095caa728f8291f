/*
 * Builds a fixed-size dialog of decal options with OK and Cancel buttons, laid out from the form's
 * resources. The constructor builds the controls and disposes the form if that fails; the Load
 * event then hands the form to a shared localizer. The projection, mirror and double-sided
 * handlers write straight to the native object behind m_pDecal through Module1.asl, but only while
 * m_bIgnore is zero. The pickColor button toggles a dropper mode that changes its own style and
 * the image button's cursor.
 */
using Microsoft.VisualC;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;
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
        private IContainer components;

        // CArDecal *m_pDecal
		public unsafe CArDecal* m_pDecal;

		// CCPServices *m_pHost
		public unsafe CCPServices* m_pHost;

		// class CString m_pFileName
		public string m_pFileName;

		// int m_bIgnore
		public int m_bIgnore;

		// int m_Dropper
		public int m_Dropper;

		// HCURSOR__ *m_pDropperCursor
		public Cursor m_pDropperCursor;

		// float *m_pCol
		public unsafe float* m_pCol;

        public DecalPropForm()
        {
            // If building the controls throws, the partly built form is disposed before the
            // exception is rethrown, so its controls and components are released.
            try
            {
                this.InitializeComponent();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        [HandleProcessCorruptedStateExceptions]
		protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
            // Managed components are released only on an explicit dispose. The finally block still
            // runs the base dispose if releasing them throws.
            if (A_0)
            {
                try
                {
                    this.DisposeComponents();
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

        /// <summary>
        /// Each BeginInit and SuspendLayout call is paired with an EndInit or ResumeLayout at the
        /// end, so layout runs once after every resource is applied. The two combo boxes get three
        /// items each from resource strings, and their order fixes the SelectedIndex values the
        /// handlers test. Enter maps to okButton and Escape to cancelButton, which closes the
        /// dialog with DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(DecalPropForm));
            object[] editor = null;
            object[] items = null;

            this.components = new System.ComponentModel.Container();
			this.colorSpinner = new NumericUpDown();
			this.label1 = new Label();
			this.bumpSpinner = new NumericUpDown();
			this.label2 = new Label();
			this.groupBox1 = new GroupBox();
			this.groupBox2 = new GroupBox();
			this.Glossy = new CheckBox();
			this.metallicCheck = new CheckBox();
			this.specularSpinner = new NumericUpDown();
			this.label3 = new Label();
			this.sharpnessSpinner = new NumericUpDown();
			this.label4 = new Label();
			this.imageButton = new Button();
			this.groupBox3 = new GroupBox();
			this.blurLabel = new Label();
			this.sensitivityLabel = new Label();
			this.Blur = new NumericUpDown();
			this.Sensitivity = new NumericUpDown();
			this.transparentCheck = new CheckBox();
			this.pickColor = new Button();
			this.maskColor = new Button();
			this.reverseCheck = new CheckBox();
			this.maskType = new ComboBox();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.openFileDialog1 = new OpenFileDialog();
			this.toolTip1 = new ToolTip(this.components);
			this.DoubleSided = new CheckBox();
			this.Mirror = new CheckBox();
			this.Advanced = new GroupBox();
			this.IOR = new NumericUpDown();
			this.label7 = new Label();
			this.Transparency = new NumericUpDown();
			this.label6 = new Label();
			this.label5 = new Label();
			this.ProjectionDir = new ComboBox();
			this.colorSpinner.BeginInit();
			this.bumpSpinner.BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.specularSpinner.BeginInit();
			this.sharpnessSpinner.BeginInit();
			this.groupBox3.SuspendLayout();
			this.Blur.BeginInit();
			this.Sensitivity.BeginInit();
			this.Advanced.SuspendLayout();
			this.IOR.BeginInit();
			this.Transparency.BeginInit();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.colorSpinner, "colorSpinner");
			this.colorSpinner.Name = "colorSpinner";
			this.colorSpinner.ValueChanged += new EventHandler(this.colorSpinner_ValueChanged);
			componentResourceManager.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			componentResourceManager.ApplyResources(this.bumpSpinner, "bumpSpinner");
			this.bumpSpinner.Name = "bumpSpinner";
			componentResourceManager.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			this.groupBox1.Controls.Add(this.colorSpinner);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.bumpSpinner);
			this.groupBox1.Controls.Add(this.label1);
			componentResourceManager.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			this.groupBox2.Controls.Add(this.Glossy);
			this.groupBox2.Controls.Add(this.metallicCheck);
			this.groupBox2.Controls.Add(this.specularSpinner);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.sharpnessSpinner);
			this.groupBox2.Controls.Add(this.label4);
			componentResourceManager.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			componentResourceManager.ApplyResources(this.Glossy, "Glossy");
			this.Glossy.Name = "Glossy";
			this.Glossy.UseVisualStyleBackColor = true;
			this.Glossy.CheckedChanged += new EventHandler(this.Glossy_CheckedChanged);
			componentResourceManager.ApplyResources(this.metallicCheck, "metallicCheck");
			this.metallicCheck.Name = "metallicCheck";
			this.metallicCheck.UseVisualStyleBackColor = true;
			this.metallicCheck.CheckedChanged += new EventHandler(this.metallicCheck_CheckedChanged);
			componentResourceManager.ApplyResources(this.specularSpinner, "specularSpinner");
			this.specularSpinner.Name = "specularSpinner";
			componentResourceManager.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			componentResourceManager.ApplyResources(this.sharpnessSpinner, "sharpnessSpinner");
			this.sharpnessSpinner.Name = "sharpnessSpinner";
			componentResourceManager.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			componentResourceManager.ApplyResources(this.imageButton, "imageButton");
			this.imageButton.Name = "imageButton";
			this.imageButton.UseVisualStyleBackColor = true;
			this.imageButton.Click += new EventHandler(this.imageButton_Click);
			this.imageButton.MouseUp += new MouseEventHandler(this.imageButton_MouseUp);
			this.groupBox3.Controls.Add(this.blurLabel);
			this.groupBox3.Controls.Add(this.sensitivityLabel);
			this.groupBox3.Controls.Add(this.Blur);
			this.groupBox3.Controls.Add(this.Sensitivity);
			this.groupBox3.Controls.Add(this.transparentCheck);
			this.groupBox3.Controls.Add(this.pickColor);
			this.groupBox3.Controls.Add(this.maskColor);
			this.groupBox3.Controls.Add(this.reverseCheck);
			this.groupBox3.Controls.Add(this.maskType);
			componentResourceManager.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			componentResourceManager.ApplyResources(this.blurLabel, "blurLabel");
			this.blurLabel.Name = "blurLabel";
			componentResourceManager.ApplyResources(this.sensitivityLabel, "sensitivityLabel");
			this.sensitivityLabel.Name = "sensitivityLabel";
			this.Blur.DecimalPlaces = 2;
			componentResourceManager.ApplyResources(this.Blur, "Blur");
			this.Blur.Name = "Blur";
			this.Blur.ValueChanged += new EventHandler(this.Blur_ValueChanged);
			this.Sensitivity.DecimalPlaces = 2;
			componentResourceManager.ApplyResources(this.Sensitivity, "Sensitivity");
			this.Sensitivity.Name = "Sensitivity";
			this.Sensitivity.ValueChanged += new EventHandler(this.Sensitivity_ValueChanged);
			componentResourceManager.ApplyResources(this.transparentCheck, "transparentCheck");
			this.transparentCheck.Name = "transparentCheck";
			this.transparentCheck.UseVisualStyleBackColor = true;
			this.transparentCheck.CheckedChanged += new EventHandler(this.transparentCheck_CheckedChanged);
			componentResourceManager.ApplyResources(this.pickColor, "pickColor");
			this.pickColor.Name = "pickColor";
			this.pickColor.UseVisualStyleBackColor = true;
			this.pickColor.Click += new EventHandler(this.pickColor_Click);
			componentResourceManager.ApplyResources(this.maskColor, "maskColor");
			this.maskColor.Name = "maskColor";
			this.maskColor.UseVisualStyleBackColor = true;
			this.maskColor.Click += new EventHandler(this.maskColor_Click);
			componentResourceManager.ApplyResources(this.reverseCheck, "reverseCheck");
			this.reverseCheck.Name = "reverseCheck";
			this.reverseCheck.UseVisualStyleBackColor = true;
			this.reverseCheck.CheckedChanged += new EventHandler(this.reverseCheck_CheckedChanged);
            editor = new object[] { componentResourceManager.GetString("maskType.Items"), componentResourceManager.GetString("maskType.Items1"), componentResourceManager.GetString("maskType.Items2") };
			this.maskType.FormattingEnabled = true;
			this.maskType.Items.AddRange(editor);
			componentResourceManager.ApplyResources(this.maskType, "maskType");
			this.maskType.Name = "maskType";
			this.maskType.SelectedIndexChanged += new EventHandler(this.maskType_SelectedIndexChanged);
			componentResourceManager.ApplyResources(this.okButton, "okButton");
			this.okButton.Name = "okButton";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new EventHandler(this.okButton_Click);
			this.cancelButton.DialogResult = DialogResult.Cancel;
			componentResourceManager.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.openFileDialog1.FileName = "openFileDialog1";
			this.toolTip1.Popup += new PopupEventHandler(this.toolTip1_Popup);
			componentResourceManager.ApplyResources(this.DoubleSided, "DoubleSided");
			this.DoubleSided.Name = "DoubleSided";
			this.DoubleSided.UseVisualStyleBackColor = true;
			this.DoubleSided.CheckedChanged += new EventHandler(this.DoubleSided_CheckedChanged);
			componentResourceManager.ApplyResources(this.Mirror, "Mirror");
			this.Mirror.Name = "Mirror";
			this.Mirror.UseVisualStyleBackColor = true;
			this.Mirror.CheckedChanged += new EventHandler(this.Mirror_CheckedChanged);
			this.Advanced.Controls.Add(this.IOR);
			this.Advanced.Controls.Add(this.label7);
			this.Advanced.Controls.Add(this.Transparency);
			this.Advanced.Controls.Add(this.label6);
			this.Advanced.Controls.Add(this.label5);
			this.Advanced.Controls.Add(this.ProjectionDir);
			this.Advanced.Controls.Add(this.DoubleSided);
			this.Advanced.Controls.Add(this.Mirror);
			componentResourceManager.ApplyResources(this.Advanced, "Advanced");
			this.Advanced.Name = "Advanced";
			this.Advanced.TabStop = false;
			componentResourceManager.ApplyResources(this.IOR, "IOR");
			this.IOR.Name = "IOR";
			componentResourceManager.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			componentResourceManager.ApplyResources(this.Transparency, "Transparency");
			this.Transparency.Name = "Transparency";
			this.Transparency.ValueChanged += new EventHandler(this.Transparency_ValueChanged);
			componentResourceManager.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			componentResourceManager.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
            items = new object[] { componentResourceManager.GetString("ProjectionDir.Items"), componentResourceManager.GetString("ProjectionDir.Items1"), componentResourceManager.GetString("ProjectionDir.Items2") };
			this.ProjectionDir.FormattingEnabled = true;
			this.ProjectionDir.Items.AddRange(items);
			componentResourceManager.ApplyResources(this.ProjectionDir, "ProjectionDir");
			this.ProjectionDir.Name = "ProjectionDir";
			this.ProjectionDir.SelectedIndexChanged += new EventHandler(this.ProjectionDir_SelectedIndexChanged);
			this.AcceptButton = this.okButton;
			componentResourceManager.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			base.Controls.Add(this.Advanced);
			base.Controls.Add(this.cancelButton);
			base.Controls.Add(this.okButton);
			base.Controls.Add(this.groupBox3);
			base.Controls.Add(this.imageButton);
			base.Controls.Add(this.groupBox2);
			base.Controls.Add(this.groupBox1);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			this.Name = "DecalPropForm";
			base.Load += new EventHandler(this.DecalPropForm_Load);
			this.colorSpinner.EndInit();
			this.bumpSpinner.EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.specularSpinner.EndInit();
			this.sharpnessSpinner.EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.Blur.EndInit();
			this.Sensitivity.EndInit();
			this.Advanced.ResumeLayout(false);
			this.Advanced.PerformLayout();
			this.IOR.EndInit();
			this.Transparency.EndInit();
			base.ResumeLayout(false);
		}

        private void DisposeComponents()
		{
			if (this.components != null)
			{
				IDisposable disposable = this.components;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}

        private void colorSpinner_ValueChanged(object sender, EventArgs e)
        {
        }

        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {
        }

        private void pickColor_Click(object sender, EventArgs e)
        {
			// XOR with 1 flips the mode between 0 and 1, for example 0 to 1 on the first click and
			// back to 0 on the second. Any other starting value would not give a clean toggle.
			this.m_Dropper ^= 1;
            // A flat style marks the button as pressed while the dropper is on. The image button
            // then uses m_pDropperCursor, and returns to the default cursor when the mode is off.
            this.pickColor.FlatStyle = (this.m_Dropper != 0) ? FlatStyle.Flat : FlatStyle.Standard;
            this.imageButton.Cursor = (this.m_Dropper != 0 ? this.m_pDropperCursor : Cursors.Default);
        }

        private unsafe void ProjectionDir_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((this.m_bIgnore != 0) == false)
            {
                // Index 0 passes 12 with flag 1.
                if (this.ProjectionDir.SelectedIndex == 0)
                {
                    Module1.asl(this.m_pDecal, 12, 1);
                    return;
                }
                // Index 1 passes 8 with 1 and then 4 with 0. Any other index, including -1, passes
                // 8 with 0 and then 4 with 1.
                if (this.ProjectionDir.SelectedIndex == 1)
                {
                    Module1.asl(this.m_pDecal, 8, 1);
                    Module1.asl(this.m_pDecal, 4, 0);
                    return;
                }
                Module1.asl(this.m_pDecal, 8, 0);
                Module1.asl(this.m_pDecal, 4, 1);
            }
        }

        private unsafe void Mirror_CheckedChanged(object sender, EventArgs e)
        {
            if ((this.m_bIgnore != 0) == false)
            {
                // The checked state is sent as 1 or 0 with the value 2.
                Module1.asl(this.m_pDecal, 2, this.Mirror.Checked ? 1 : 0);
            }
        }

        private unsafe void DoubleSided_CheckedChanged(object sender, EventArgs e)
        {
            if ((this.m_bIgnore != 0) == false)
            {
                // The checked state is sent as 1 or 0 with the value 1.
                Module1.asl(this.m_pDecal, 1, this.DoubleSided.Checked ? 1 : 0);
            }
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

        private void DecalPropForm_Load(object sender, EventArgs e)
        {
            // Localization runs on Load, after every control exists, so the localizer sees the
            // whole control tree.
            WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
        }
    }
}
