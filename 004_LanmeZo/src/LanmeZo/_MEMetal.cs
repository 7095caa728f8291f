/*
 * Builds a fixed-size dialog for editing a metal material, with a name box, a live preview, a
 * colour area, a sharpness slider paired with a numeric box, and OK, Cancel and Advanced buttons.
 * The constructor creates the designer controls, then places a preview control exactly over the
 * placeholder picture box and hooks its geometry-changed delegate. Moving the slider writes its
 * value divided by 100 into the sharpness box unless m_bIgnore is set. OK takes a preview
 * thumbnail before the dialog closes, and the texts are localized on Load.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace LanmeZo
{
    public partial class _MEMetal : System.Windows.Forms.Form
    {

        private System.Windows.Forms.GroupBox groupBox4;

        private System.Windows.Forms.PictureBox colorControlHolder;

        private System.Windows.Forms.PictureBox PreviewPlaceHolder;

        private System.Windows.Forms.Label label3;

        private System.Windows.Forms.TextBox nameEdit;

        private System.Windows.Forms.Button Advanced;

        private System.Windows.Forms.Button cancelButton;

        private System.Windows.Forms.Button okButton;

        private System.ComponentModel.Container components;

        public unsafe CArMaterial* m_pMaterial;

        public _MEPreview m_pPreview;

        private ColorControl colorControl;

        public float m_ToMeters;

        private System.Windows.Forms.NumericUpDown Sharpness;

        private System.Windows.Forms.Label label9;

        private System.Windows.Forms.TrackBar sharpnessSlider;

        /// <summary>
        /// While nonzero, sharpnessSlider_Scroll leaves the Sharpness box unchanged.
        /// </summary>
        private int m_bIgnore;

        public _MEMetal()
        {
            // Stays false until every step has run; if any step throws, the finally block disposes
            // the half-built form.
            bool flag = default(bool);
            try
			{
				this.InitializeComponent();
                this.m_pPreview = new _MEPreview();
				// The preview takes the placeholder's position and size, so moving the placeholder
				// in the resources moves the preview.
				Point location = this.PreviewPlaceHolder.Location;
				this.m_pPreview.Location = location;
				Size size = this.PreviewPlaceHolder.Size;
				this.m_pPreview.Size = size;
				this.m_pPreview.m_PreviewGeometryChanged = (_MEPreview.PreviewGeometryChangedHandler)System.Delegate.Combine(this.m_pPreview.m_PreviewGeometryChanged, new _MEPreview.PreviewGeometryChangedHandler(this.PreviewGeometryChanged));
				Control.ControlCollection controls = this.Controls;
				controls.Add(this.m_pPreview);
				flag = true;
			}
            finally
            {
				if (!flag)
				{
					base.Dispose(true);
				}
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
					if (this.components != null)
					{
						IDisposable disposable = this.components;
						disposable.Dispose();
					}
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
        /// Sharpness gets three decimals, a maximum of 1 and an increment of 0.01 (the decimal with
        /// value 1 and scale 2), while the slider runs from 0 to 100.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources;
            resources = new System.ComponentModel.ComponentResourceManager(typeof(_MEMetal));
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.colorControlHolder = new System.Windows.Forms.PictureBox();
            this.PreviewPlaceHolder = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.nameEdit = new System.Windows.Forms.TextBox();
            this.Advanced = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.Sharpness = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.sharpnessSlider = new System.Windows.Forms.TrackBar();
            groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorControlHolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PreviewPlaceHolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Sharpness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessSlider)).BeginInit();
            base.SuspendLayout();
            this.groupBox4.Controls.Add(this.colorControlHolder);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            resources.ApplyResources(this.colorControlHolder, "colorControlHolder");
            this.colorControlHolder.Name = "colorControlHolder";
            this.colorControlHolder.TabStop = false;
            resources.ApplyResources(this.PreviewPlaceHolder, "PreviewPlaceHolder");
            this.PreviewPlaceHolder.Name = "PreviewPlaceHolder";
            this.PreviewPlaceHolder.TabStop = false;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            resources.ApplyResources(this.nameEdit, "nameEdit");
            this.nameEdit.Name = "nameEdit";
            this.nameEdit.TextChanged += new System.EventHandler(this.nameEdit_TextChanged);
            this.Advanced.DialogResult = DialogResult.Ignore;
            resources.ApplyResources(this.Advanced, "Advanced");
            this.Advanced.Name = "Advanced";
            this.Advanced.UseVisualStyleBackColor = true;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.okButton.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            this.Sharpness.DecimalPlaces = 3;
            this.Sharpness.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            resources.ApplyResources(this.Sharpness, "Sharpness");
            this.Sharpness.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.Sharpness.Name = "Sharpness";
            this.Sharpness.ValueChanged += new System.EventHandler(this.Sharpness_ValueChanged);
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            resources.ApplyResources(this.sharpnessSlider, "sharpnessSlider");
            this.sharpnessSlider.LargeChange = 10;
            this.sharpnessSlider.Maximum = 100;
            this.sharpnessSlider.Name = "sharpnessSlider";
            this.sharpnessSlider.TickFrequency = 10;
            this.sharpnessSlider.Scroll += new System.EventHandler(this.sharpnessSlider_Scroll);
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.Sharpness);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.sharpnessSlider);
            base.Controls.Add(this.groupBox4);
            base.Controls.Add(this.PreviewPlaceHolder);
            base.Controls.Add(this.nameEdit);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.okButton);
            base.Controls.Add(this.Advanced);
            base.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "_MEMetal";
            base.Load += new System.EventHandler(this._MEMetal_Load);
            base.Shown += new System.EventHandler(this._MEMetal_Shown);
            groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.colorControlHolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PreviewPlaceHolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Sharpness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharpnessSlider)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.m_pPreview.GetThumbnail();
        }

        private void sharpnessSlider_Scroll(object sender, EventArgs e)
        {
            bool flag = this.m_bIgnore != 0;
			if (!flag)
			{
				// Maps the 0 to 100 slider onto the 0 to 1 box, e.g. slider 37 gives 0.37.
				decimal num = (decimal)((double)this.sharpnessSlider.Value / 100.0);
				this.Sharpness.Value = num;
			}
        }

        private void _MEMetal_Load(object sender, EventArgs e)
        {
            WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
        }
    }
}
