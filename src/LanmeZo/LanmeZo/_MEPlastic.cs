/*
 * Builds a fixed-size dialog for editing a plastic material, with a name box, a colour area, a
 * live preview and OK, Cancel and Advanced buttons. After the designer controls exist, the
 * constructor places a preview control over the placeholder picture box and appends
 * PreviewGeometryChanged to its delegate. OK asks the preview for a thumbnail before the dialog
 * closes, and Load localizes the texts. Unlike the metal dialog it has no sharpness controls, and
 * both m_bIgnore and InitializeComponent are public here.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace LanmeZo
{
    public partial class _MEPlastic : System.Windows.Forms.Form
    {

        private System.Windows.Forms.TextBox nameEdit;

        private System.Windows.Forms.PictureBox PreviewPlaceHolder;

        private System.Windows.Forms.Button Advanced;

        private System.Windows.Forms.Button cancelButton;

        private System.Windows.Forms.Button okButton;

        private System.ComponentModel.Container components;

        /// <summary>
        /// The dialog edits the material behind this pointer in place. The caller has to set it
        /// before the form is shown, because Shown hands it to MaterialEditor.Start, and every
        /// later name or colour edit is written straight to it.
        /// </summary>
        public unsafe CArMaterial* m_pMaterial;

        /// <summary>
        /// The dialog creates this preview itself in the constructor. OK reads a thumbnail from it,
        /// and MaterialEditor uses it to redraw after each change.
        /// </summary>
        public _MEPreview m_pPreview;

        /// <summary>
        /// This stays null until Shown, where MaterialEditor.Start returns it, built over
        /// colorControlHolder.
        /// </summary>
        private ColorControl colorControl;

        /// <summary>
        /// The constructor does not set this value, so it stays 0 unless the caller assigns it
        /// before Shown copies it into the preview.
        /// </summary>
        public float m_ToMeters;

        private System.Windows.Forms.Label label3;

        private System.Windows.Forms.GroupBox groupBox4;

        private System.Windows.Forms.PictureBox colorControlHolder;

        /// <summary>
        /// While this is 1, the name and colour handlers write nothing to the material. It is
        /// public, so code outside the form can also set it.
        /// </summary>
        public int m_bIgnore;

        public _MEPlastic()
        {
            // If InitializeComponent or the preview setup throws, flag is still false and the
            // finally block disposes the form.
            bool flag = default(bool);
            try
			{
				this.InitializeComponent();
                // This has to come after InitializeComponent, because the preview takes its
                // location and size from PreviewPlaceHolder.
                this.m_pPreview = new _MEPreview();
				this.m_pPreview.Location = this.PreviewPlaceHolder.Location;
				this.m_pPreview.Size = this.PreviewPlaceHolder.Size;
				// Delegate.Combine adds this handler alongside any already on the delegate instead
				// of replacing them, and it also works when the field is still null.
				this.m_pPreview.m_PreviewGeometryChanged = (_MEPreview.PreviewGeometryChangedHandler)System.Delegate.Combine(this.m_pPreview.m_PreviewGeometryChanged, new _MEPreview.PreviewGeometryChangedHandler(this.PreviewGeometryChanged));
				this.Controls.Add(this.m_pPreview);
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
						this.components.Dispose();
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

        public void InitializeComponent()
        {
            ComponentResourceManager resources;
            resources = new System.ComponentModel.ComponentResourceManager(typeof(_MEPlastic));
            this.nameEdit = new System.Windows.Forms.TextBox();
            this.PreviewPlaceHolder = new System.Windows.Forms.PictureBox();
            this.Advanced = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.colorControlHolder = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.PreviewPlaceHolder)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorControlHolder)).BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.nameEdit, "nameEdit");
            this.nameEdit.Name = "nameEdit";
            this.nameEdit.TextChanged += new System.EventHandler(this.nameEdit_TextChanged);
            resources.ApplyResources(this.PreviewPlaceHolder, "PreviewPlaceHolder");
            this.PreviewPlaceHolder.Name = "PreviewPlaceHolder";
            this.PreviewPlaceHolder.TabStop = false;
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
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.groupBox4.Controls.Add(this.colorControlHolder);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            resources.ApplyResources(this.colorControlHolder, "colorControlHolder");
            this.colorControlHolder.Name = "colorControlHolder";
            this.colorControlHolder.TabStop = false;
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.groupBox4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.okButton);
            base.Controls.Add(this.cancelButton);
            base.Controls.Add(this.Advanced);
            base.Controls.Add(this.PreviewPlaceHolder);
            base.Controls.Add(this.nameEdit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "_MEPlastic";
            base.Load += new System.EventHandler(this._MEPlastic_Load);
            base.Shown += new System.EventHandler(this._MEPlastic_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.PreviewPlaceHolder)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.colorControlHolder)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // okButton has DialogResult.OK, so the form closes only after this handler returns,
            // and the thumbnail is taken while the preview is still on screen.
            this.m_pPreview.GetThumbnail();
        }

        private void _MEPlastic_Load(object sender, EventArgs e)
        {
            WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
        }

        private unsafe void _MEPlastic_Shown(object sender, EventArgs e)
        {
            // Start sets nameEdit.Text, which raises nameEdit_TextChanged. This guard keeps that
            // handler from writing the loaded name back to the material.
            this.m_bIgnore = 1;
            // colorControl is assigned only after Start returns, so a ColorChanged event raised
            // during Start would see null. The guard set above keeps that handler from using it.
            this.colorControl = MaterialEditor.Start(this.m_pMaterial, this.m_pPreview, this.m_ToMeters, this.nameEdit, this.colorControlHolder, this.colorControl_ColorChanged);
            this.m_bIgnore = 0;
        }

        private unsafe void nameEdit_TextChanged(object sender, EventArgs e)
        {
            // The name is written on every keystroke, so Cancel does not undo it.
            if (this.m_bIgnore == 0) Module1.MaterialSetName(this.m_pMaterial, this.nameEdit.Text);
        }

        private unsafe void colorControl_ColorChanged(object sender)
        {
            // ColorChanged reads the control's colour into the material, then redraws with
            // Change(m, 0). That keeps the preview's current geometry and scale.
            if (this.m_bIgnore == 0) MaterialEditor.ColorChanged(this.m_pMaterial, this.colorControl, this.m_pPreview);
        }

        private unsafe void PreviewGeometryChanged(object sender)
        {
            // The preview raises this after its scale dialog. GeometryChanged copies the preview's
            // geometry and scale into the material, then calls Change(m, 1), which reads them
            // back. There is no m_bIgnore check here.
            MaterialEditor.GeometryChanged(this.m_pMaterial, this.m_pPreview);
        }
    }
}
