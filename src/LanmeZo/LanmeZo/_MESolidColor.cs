/*
 * A fixed-size dialog edits a solid-color material through an unmanaged pointer. The constructor
 * overlays a preview control on a hidden placeholder. When the form is shown, MaterialEditor.Start
 * receives the name box and color holder, and m_bIgnore is held at 1 so change events raised
 * during that setup are not written back. Later name edits, color changes and preview geometry
 * changes are forwarded to the material.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanmeZo
{
    public partial class _MESolidColor : Form
    {
        private GroupBox groupBox4;
        private PictureBox colorControlHolder;
        private PictureBox PreviewPlaceHolder;
        private Label label3;
        private TextBox nameEdit;
        private Button Advanced;
        private Button cancelButton;
        private Button okButton;

        /// <summary>
        /// Material edited in place; it must be set before the form is shown, because the Shown
        /// handler and the change handlers dereference it.
        /// </summary>
        public unsafe CArMaterial* m_pMaterial;
        public _MEPreview m_pPreview;
        private Container components;
        private ColorControl colorControl;
        public float m_ToMeters;
        /// <summary>
        /// Nonzero only while Shown runs setup; the name and color handlers skip writing while it
        /// is set.
        /// </summary>
        public int m_bIgnore;

        public _MESolidColor()
        {
            bool succeeded = false;
            try
            {
                this.InitializeComponent();

                this.m_pPreview = new _MEPreview();
                // The preview copies the placeholder's bounds, and the placeholder stays hidden.
                this.m_pPreview.Location = this.PreviewPlaceHolder.Location;
                this.m_pPreview.Size = this.PreviewPlaceHolder.Size;
                this.m_pPreview.m_PreviewGeometryChanged += new _MEPreview.PreviewGeometryChangedHandler(this.PreviewGeometryChanged);
                this.Controls.Add(this.m_pPreview);
                succeeded = true;
            }
            finally
            {
                // If construction threw partway, the form is disposed before the exception
                // propagates.
                if (!succeeded)
                {
                    base.Dispose(true);
                }
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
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
            this.groupBox4 = new GroupBox();
            colorControlHolder = new System.Windows.Forms.PictureBox();
            PreviewPlaceHolder = new System.Windows.Forms.PictureBox();
            label3 = new System.Windows.Forms.Label();
            nameEdit = new System.Windows.Forms.TextBox();
            Advanced = new System.Windows.Forms.Button();
            cancelButton = new System.Windows.Forms.Button();
            okButton = new System.Windows.Forms.Button();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(colorControlHolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(PreviewPlaceHolder)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(colorControlHolder);
            this.groupBox4.Location = new System.Drawing.Point(12, 41);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(318, 119);
            this.groupBox4.TabIndex = 39;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Color";
            // 
            // colorControlHolder
            // 
            colorControlHolder.Location = new System.Drawing.Point(9, 21);
            colorControlHolder.Name = "colorControlHolder";
            colorControlHolder.Size = new System.Drawing.Size(300, 84);
            colorControlHolder.TabIndex = 0;
            colorControlHolder.TabStop = false;
            colorControlHolder.Visible = false;
            // 
            // PreviewPlaceHolder
            // 
            PreviewPlaceHolder.Location = new System.Drawing.Point(336, 48);
            PreviewPlaceHolder.Name = "PreviewPlaceHolder";
            PreviewPlaceHolder.Size = new System.Drawing.Size(192, 192);
            PreviewPlaceHolder.TabIndex = 6;
            PreviewPlaceHolder.TabStop = false;
            PreviewPlaceHolder.Visible = false;
            // 
            // label3
            // 
            label3.Location = new System.Drawing.Point(99, 12);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(88, 23);
            label3.TabIndex = 28;
            label3.Text = "Name:";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nameEdit
            // 
            nameEdit.Location = new System.Drawing.Point(193, 12);
            nameEdit.Name = "nameEdit";
            nameEdit.Size = new System.Drawing.Size(335, 20);
            nameEdit.TabIndex = 29;
            nameEdit.TextChanged += new System.EventHandler(this.nameEdit_TextChanged);
            // 
            // Advanced
            // 
            Advanced.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            Advanced.Location = new System.Drawing.Point(217, 166);
            Advanced.Name = "Advanced";
            Advanced.Size = new System.Drawing.Size(113, 23);
            Advanced.TabIndex = 25;
            Advanced.Text = "Advanced...";
            Advanced.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(217, 217);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(113, 23);
            cancelButton.TabIndex = 25;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            okButton.Location = new System.Drawing.Point(102, 217);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(109, 23);
            okButton.TabIndex = 25;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // _MESolidColor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 249);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(PreviewPlaceHolder);
            this.Controls.Add(nameEdit);
            this.Controls.Add(label3);
            this.Controls.Add(okButton);
            this.Controls.Add(Advanced);
            this.Controls.Add(cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_MESolidColor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Solid Color Material";
            this.Shown += new System.EventHandler(this._MESolidColor_Shown);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(colorControlHolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(PreviewPlaceHolder)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.m_pPreview.GetThumbnail();
        }

        private unsafe void _MESolidColor_Shown(object sender, EventArgs e)
        {
            this.m_bIgnore = 1;
            // The returned color control is what colorControl_ColorChanged later passes to
            // MaterialEditor.ColorChanged.
            this.colorControl = MaterialEditor.Start(this.m_pMaterial, this.m_pPreview, this.m_ToMeters, this.nameEdit, this.colorControlHolder, this.colorControl_ColorChanged);
            this.m_bIgnore = 0;
        }

        private unsafe void nameEdit_TextChanged(object sender, EventArgs e)
        {
            if (this.m_bIgnore == 0) Module1.MaterialSetName(this.m_pMaterial, this.nameEdit.Text);
        }

        private unsafe void colorControl_ColorChanged(object sender)
        {
            if (this.m_bIgnore == 0) MaterialEditor.ColorChanged(this.m_pMaterial, this.colorControl, this.m_pPreview);
        }

        private unsafe void PreviewGeometryChanged(object sender)
        {
            MaterialEditor.GeometryChanged(this.m_pMaterial, this.m_pPreview);
        }
    }
}
