/*
 * A stand-alone form with the same holder buttons, labelled numeric edits and OK/Cancel buttons as
 * ColorPicker, laid out in InitializeComponent. It owns two native three-float buffers, which the
 * constructor allocates zeroed with calloc and ReleaseResources frees when the form is disposed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace LanmeZo {
    public class ColorPickerForm : Form {
        /// <summary>
        /// If layout or either allocation fails, the base form is disposed and the exception is
        /// rethrown unchanged.
        /// </summary>
        public unsafe ColorPickerForm() {
            try {
                InitializeComponent();
                m_pCol = (float*) Module1.calloc(3, sizeof(float));
                m_pOldCol = (float*) Module1.calloc(3, sizeof(float));
            } catch {
                base.Dispose(true);
                throw;
            }
        }
        /// <summary>
        /// Each pointer is set to null after it is freed, so a later call skips it rather than
        /// freeing it twice.
        /// </summary>
        private unsafe void ReleaseResources()
        {
            if (components != null) {
                IDisposable disposable = components;
                if (disposable != null) {
                    disposable.Dispose();
                }
            }
            if (m_pCol != null) {
                Module1.free(m_pCol);
                m_pCol = null;
            }
            if (m_pOldCol != null) {
                Module1.free(m_pOldCol);
                m_pOldCol = null;
            }
        }
        private void InitializeComponent()
        {
            this.Cancel = new System.Windows.Forms.Button();
            this.OK = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.G = new System.Windows.Forms.Label();
            this.ValueEdit = new System.Windows.Forms.NumericUpDown();
            this.SaturationEdit = new System.Windows.Forms.NumericUpDown();
            this.HueEdit = new System.Windows.Forms.NumericUpDown();
            this.blueEdit = new System.Windows.Forms.NumericUpDown();
            this.greenEdit = new System.Windows.Forms.NumericUpDown();
            this.redEdit = new System.Windows.Forms.NumericUpDown();
            this.ValueHolder = new System.Windows.Forms.Button();
            this.SaturationHolder = new System.Windows.Forms.Button();
            this.HueHolder = new System.Windows.Forms.Button();
            this.blueHolder = new System.Windows.Forms.Button();
            this.greenHolder = new System.Windows.Forms.Button();
            this.redHolder = new System.Windows.Forms.Button();
            this.newColorHolder = new System.Windows.Forms.Button();
            this.oldColorHolder = new System.Windows.Forms.Button();
            this.StaticHueHolder = new System.Windows.Forms.Button();
            this.PaletteHolder = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ValueEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaturationEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HueEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.blueEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.greenEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.redEdit)).BeginInit();
            this.SuspendLayout();

            this.Cancel.Location = new System.Drawing.Point(127, 411);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.TabIndex = 29;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;

            this.OK.Location = new System.Drawing.Point(46, 411);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(75, 23);
            this.OK.TabIndex = 30;
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;

            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 286);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(14, 13);
            this.label5.TabIndex = 25;
            this.label5.Text = "V";

            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 257);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 13);
            this.label4.TabIndex = 24;
            this.label4.Text = "S";

            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 228);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(15, 13);
            this.label3.TabIndex = 23;
            this.label3.Text = "H";

            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 372);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 13);
            this.label2.TabIndex = 28;
            this.label2.Text = "B";

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 343);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 13);
            this.label1.TabIndex = 27;
            this.label1.Text = "G";

            this.G.AutoSize = true;
            this.G.Location = new System.Drawing.Point(8, 314);
            this.G.Name = "G";
            this.G.Size = new System.Drawing.Size(15, 13);
            this.G.TabIndex = 26;
            this.G.Text = "R";

            this.ValueEdit.Location = new System.Drawing.Point(24, 283);
            this.ValueEdit.Name = "ValueEdit";
            this.ValueEdit.Size = new System.Drawing.Size(55, 20);
            this.ValueEdit.TabIndex = 20;

            this.SaturationEdit.Location = new System.Drawing.Point(24, 254);
            this.SaturationEdit.Name = "SaturationEdit";
            this.SaturationEdit.Size = new System.Drawing.Size(55, 20);
            this.SaturationEdit.TabIndex = 19;

            this.HueEdit.Location = new System.Drawing.Point(24, 225);
            this.HueEdit.Maximum = new decimal(new int[] { 359, 0, 0, 0 });
            this.HueEdit.Name = "HueEdit";
            this.HueEdit.Size = new System.Drawing.Size(55, 20);
            this.HueEdit.TabIndex = 22;

            this.blueEdit.Location = new System.Drawing.Point(24, 369);
            this.blueEdit.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.blueEdit.Name = "blueEdit";
            this.blueEdit.Size = new System.Drawing.Size(55, 20);
            this.blueEdit.TabIndex = 21;

            this.greenEdit.Location = new System.Drawing.Point(24, 341);
            this.greenEdit.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.greenEdit.Name = "greenEdit";
            this.greenEdit.Size = new System.Drawing.Size(55, 20);
            this.greenEdit.TabIndex = 17;

            this.redEdit.Location = new System.Drawing.Point(24, 312);
            this.redEdit.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.redEdit.Name = "redEdit";
            this.redEdit.Size = new System.Drawing.Size(55, 20);
            this.redEdit.TabIndex = 18;

            this.ValueHolder.Location = new System.Drawing.Point(85, 281);
            this.ValueHolder.Name = "ValueHolder";
            this.ValueHolder.Size = new System.Drawing.Size(150, 23);
            this.ValueHolder.TabIndex = 13;
            this.ValueHolder.Text = "button5";
            this.ValueHolder.UseVisualStyleBackColor = true;
            this.ValueHolder.Visible = false;

            this.SaturationHolder.Location = new System.Drawing.Point(85, 252);
            this.SaturationHolder.Name = "SaturationHolder";
            this.SaturationHolder.Size = new System.Drawing.Size(150, 23);
            this.SaturationHolder.TabIndex = 12;
            this.SaturationHolder.Text = "button5";
            this.SaturationHolder.UseVisualStyleBackColor = true;
            this.SaturationHolder.Visible = false;

            this.HueHolder.Location = new System.Drawing.Point(85, 223);
            this.HueHolder.Name = "HueHolder";
            this.HueHolder.Size = new System.Drawing.Size(150, 23);
            this.HueHolder.TabIndex = 11;
            this.HueHolder.Text = "button5";
            this.HueHolder.UseVisualStyleBackColor = true;
            this.HueHolder.Visible = false;

            this.blueHolder.Location = new System.Drawing.Point(85, 367);
            this.blueHolder.Name = "blueHolder";
            this.blueHolder.Size = new System.Drawing.Size(150, 23);
            this.blueHolder.TabIndex = 16;
            this.blueHolder.Text = "button5";
            this.blueHolder.UseVisualStyleBackColor = true;
            this.blueHolder.Visible = false;

            this.greenHolder.Location = new System.Drawing.Point(85, 339);
            this.greenHolder.Name = "greenHolder";
            this.greenHolder.Size = new System.Drawing.Size(150, 23);
            this.greenHolder.TabIndex = 15;
            this.greenHolder.Text = "button5";
            this.greenHolder.UseVisualStyleBackColor = true;
            this.greenHolder.Visible = false;

            this.redHolder.Location = new System.Drawing.Point(85, 310);
            this.redHolder.Name = "redHolder";
            this.redHolder.Size = new System.Drawing.Size(150, 23);
            this.redHolder.TabIndex = 14;
            this.redHolder.Text = "button5";
            this.redHolder.UseVisualStyleBackColor = true;
            this.redHolder.Visible = false;

            this.newColorHolder.Location = new System.Drawing.Point(83, 5);
            this.newColorHolder.Name = "newColorHolder";
            this.newColorHolder.Size = new System.Drawing.Size(125, 17);
            this.newColorHolder.TabIndex = 9;
            this.newColorHolder.Text = "button3";
            this.newColorHolder.UseVisualStyleBackColor = true;
            this.newColorHolder.Visible = false;

            this.oldColorHolder.BackColor = System.Drawing.Color.Gray;
            this.oldColorHolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.oldColorHolder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.oldColorHolder.Location = new System.Drawing.Point(12, 5);
            this.oldColorHolder.Name = "oldColorHolder";
            this.oldColorHolder.Size = new System.Drawing.Size(73, 17);
            this.oldColorHolder.TabIndex = 10;
            this.oldColorHolder.UseVisualStyleBackColor = true;
            this.oldColorHolder.Visible = false;

            this.StaticHueHolder.Location = new System.Drawing.Point(214, 28);
            this.StaticHueHolder.Name = "StaticHueHolder";
            this.StaticHueHolder.Size = new System.Drawing.Size(21, 189);
            this.StaticHueHolder.TabIndex = 8;
            this.StaticHueHolder.Text = "button2";
            this.StaticHueHolder.UseVisualStyleBackColor = true;
            this.StaticHueHolder.Visible = false;

            this.PaletteHolder.Location = new System.Drawing.Point(12, 28);
            this.PaletteHolder.Name = "PaletteHolder";
            this.PaletteHolder.Size = new System.Drawing.Size(196, 189);
            this.PaletteHolder.TabIndex = 7;
            this.PaletteHolder.Text = "button1";
            this.PaletteHolder.UseVisualStyleBackColor = true;
            this.PaletteHolder.Visible = false;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(242, 439);

            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.G);
            this.Controls.Add(this.ValueEdit);
            this.Controls.Add(this.SaturationEdit);
            this.Controls.Add(this.HueEdit);
            this.Controls.Add(this.blueEdit);
            this.Controls.Add(this.greenEdit);
            this.Controls.Add(this.redEdit);
            this.Controls.Add(this.ValueHolder);
            this.Controls.Add(this.SaturationHolder);
            this.Controls.Add(this.HueHolder);
            this.Controls.Add(this.blueHolder);
            this.Controls.Add(this.greenHolder);
            this.Controls.Add(this.redHolder);
            this.Controls.Add(this.newColorHolder);
            this.Controls.Add(this.oldColorHolder);
            this.Controls.Add(this.StaticHueHolder);
            this.Controls.Add(this.PaletteHolder);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ColorPickerForm";
            this.Text = "ColorPickerForm";

            ((System.ComponentModel.ISupportInitialize)(this.ValueEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaturationEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HueEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.blueEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.greenEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.redEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// With disposing true, the buffers and components are released before the base form, and
        /// the finally still disposes the base if releasing throws. On the false path only the base
        /// runs.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                    ReleaseResources();
                } finally {
                    base.Dispose(true);
                }
            } else {
                base.Dispose(false);
            }
        }
        /// <summary>
        /// Three floats zeroed by calloc. This form owns them and frees them only through
        /// ReleaseResources.
        /// </summary>
        public unsafe float* m_pCol;
        public unsafe float* m_pOldCol;
        public int m_bIgnore;

        public unsafe CColorPickerDlg* m_pColorPickerDlg;

        public ColorSwatch m_pOldColor;
        public ColorSwatch m_pNewColor;

        public ColorBar m_pRedBar;
        public ColorBar m_pGreenBar;
        public ColorBar m_pBlueBar;

        public ColorBar m_pHueBar;
        public ColorBar m_pSaturationBar;
        public ColorBar m_pValueBar;

        public ColorBar m_pStaticHueBar;
        public ColorBar m_pPaletteBar;
        private Button Cancel;
        private Button OK;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private Label G;
        private NumericUpDown ValueEdit;
        private NumericUpDown SaturationEdit;
        private NumericUpDown HueEdit;
        private NumericUpDown blueEdit;
        private NumericUpDown greenEdit;
        private NumericUpDown redEdit;
        private Button ValueHolder;
        private Button SaturationHolder;
        private Button HueHolder;
        private Button blueHolder;
        private Button greenHolder;
        private Button redHolder;
        private Button newColorHolder;
        private Button oldColorHolder;
        private Button StaticHueHolder;
        private Button PaletteHolder;
        private System.ComponentModel.Container components;
    }
}
