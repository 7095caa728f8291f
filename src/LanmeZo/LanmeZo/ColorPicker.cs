/*
 * A user control that shows one colour as RGB and HSV, with numeric edits plus hidden holder
 * buttons that mark where SetDialog places the bars and swatches. A typed value reaches Edit
 * through its edit's ValueChanged handler. A left-button drag on a bar lets the bar take the
 * point, then copies the dialog's resulting component into the matching edit, whose ValueChanged
 * runs Edit in turn. SetRGBControls and SetHSVControls copy the dialog's colour back into the
 * edits while m_Ignore is set, so those writes do not feed Edit again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanmeZo {

    public partial class ColorPicker : UserControl {
        private Button PaletteHolder;
        private Button StaticHueHolder;
        private Button newColorHolder;
        private Button redHolder;
        private NumericUpDown redEdit;
        private Label G;
        private Button greenHolder;
        private NumericUpDown greenEdit;
        private Label label1;
        private Button blueHolder;
        private NumericUpDown blueEdit;
        private Label label2;
        private Button HueHolder;
        private NumericUpDown HueEdit;
        private Label label3;
        private Button SaturationHolder;
        private NumericUpDown SaturationEdit;
        private Label label4;
        private Button ValueHolder;
        private NumericUpDown ValueEdit;
        private Label label5;
        private Button oldColorHolder;
        private Button OK;
        private Button Cancel;
        private Container components;
        /// <summary>
        /// While this is nonzero, Edit returns at once. Code that writes the edits itself sets it
        /// to 1 and then back to 0, so the chain edit → Edit → Set*Controls → edit stops after one
        /// pass.
        /// </summary>
        public int m_Ignore;
        /// <summary>
        /// Set by SetDialog. The handlers dereference it with no null check, so SetDialog must run
        /// before any bar or edit event reaches them.
        /// </summary>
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

        /// <summary>
        /// If InitializeComponent throws, success stays false and the finally disposes the
        /// half-built control; the exception still reaches the caller.
        /// </summary>
        public ColorPicker() {
            bool success = false;
            try {
                this.InitializeComponent();
                success = true;
            }
            finally {
                if (!success) {
                    base.Dispose(true);
                }
            }
        }
    
        private void DisposeComponents() {
            if (this.components != null) {
                this.components.Dispose();
            }
        }
    
        private void InitializeComponent() {
            this.PaletteHolder = new Button();
            this.StaticHueHolder = new Button();
            this.newColorHolder = new Button();
            this.redHolder = new Button();
            this.redEdit = new NumericUpDown();
            this.G = new Label();
            this.greenHolder = new Button();
            this.greenEdit = new NumericUpDown();
            this.label1 = new Label();
            this.blueHolder = new Button();
            this.blueEdit = new NumericUpDown();
            this.label2 = new Label();
            this.HueHolder = new Button();
            this.HueEdit = new NumericUpDown();
            this.label3 = new Label();
            this.SaturationHolder = new Button();
            this.SaturationEdit = new NumericUpDown();
            this.label4 = new Label();
            this.ValueHolder = new Button();
            this.ValueEdit = new NumericUpDown();
            this.label5 = new Label();
            this.oldColorHolder = new Button();
            this.OK = new Button();
            this.Cancel = new Button();
            this.redEdit.BeginInit();
            this.greenEdit.BeginInit();
            this.blueEdit.BeginInit();
            this.HueEdit.BeginInit();
            this.SaturationEdit.BeginInit();
            this.ValueEdit.BeginInit();
            base.SuspendLayout();
            Point point = new Point(12, 0x20);
            this.PaletteHolder.Location = point;
            this.PaletteHolder.Name = "PaletteHolder";
            Size size = new Size(0xc4, 0xbd);
            this.PaletteHolder.Size = size;
            this.PaletteHolder.TabIndex = 0;
            this.PaletteHolder.Text = "button1";
            this.PaletteHolder.UseVisualStyleBackColor = true;
            this.PaletteHolder.Visible = false;
            this.StaticHueHolder.Location = new Point(0xd6, 0x20);
            this.StaticHueHolder.Name = "StaticHueHolder";
            this.StaticHueHolder.Size = new Size(0x15, 0xbd);
            this.StaticHueHolder.TabIndex = 1;
            this.StaticHueHolder.Text = "button2";
            this.StaticHueHolder.UseVisualStyleBackColor = true;
            this.StaticHueHolder.Visible = false;
            point = new Point(0x53, 9);
            this.newColorHolder.Location = point;
            this.newColorHolder.Name = "newColorHolder";
            size = new Size(0x7d, 0x11);
            this.newColorHolder.Size = size;
            this.newColorHolder.TabIndex = 2;
            this.newColorHolder.Text = "button3";
            this.newColorHolder.UseVisualStyleBackColor = true;
            this.newColorHolder.Visible = false;
            point = new Point(0x55, 0x13a);
            this.redHolder.Location = point;
            this.redHolder.Name = "redHolder";
            size = new Size(150, 0x17);
            this.redHolder.Size = size;
            this.redHolder.TabIndex = 3;
            this.redHolder.Text = "button5";
            this.redHolder.UseVisualStyleBackColor = true;
            this.redHolder.Visible = false;
            point = new Point(0x18, 0x13c);
            this.redEdit.Location = point;
            int[] numArray4 = new int[] { 0xff, 0, 0, 0 };
            this.redEdit.Maximum = new decimal(numArray4);
            this.redEdit.Name = "redEdit";
            size = new Size(0x37, 20);
            this.redEdit.Size = size;
            this.redEdit.TabIndex = 4;
            this.redEdit.ValueChanged += new EventHandler(this.redEdit_ValueChanged);
            this.G.AutoSize = true;
            point = new Point(8, 0x13e);
            this.G.Location = point;
            this.G.Name = "G";
            size = new Size(15, 13);
            this.G.Size = size;
            this.G.TabIndex = 5;
            this.G.Text = "R";
            point = new Point(0x55, 0x157);
            this.greenHolder.Location = point;
            this.greenHolder.Name = "greenHolder";
            size = new Size(150, 0x17);
            this.greenHolder.Size = size;
            this.greenHolder.TabIndex = 3;
            this.greenHolder.Text = "button5";
            this.greenHolder.UseVisualStyleBackColor = true;
            this.greenHolder.Visible = false;
            point = new Point(0x18, 0x159);
            this.greenEdit.Location = point;
            int[] numArray3 = new int[] { 0xff, 0, 0, 0 };
            this.greenEdit.Maximum = new decimal(numArray3);
            this.greenEdit.Name = "greenEdit";
            size = new Size(0x37, 20);
            this.greenEdit.Size = size;
            this.greenEdit.TabIndex = 4;
            this.greenEdit.ValueChanged += new EventHandler(this.greenEdit_ValueChanged);
            this.label1.AutoSize = true;
            point = new Point(8, 0x15b);
            this.label1.Location = point;
            this.label1.Name = "label1";
            size = new Size(15, 13);
            this.label1.Size = size;
            this.label1.TabIndex = 5;
            this.label1.Text = "G";
            point = new Point(0x55, 0x173);
            this.blueHolder.Location = point;
            this.blueHolder.Name = "blueHolder";
            size = new Size(150, 0x17);
            this.blueHolder.Size = size;
            this.blueHolder.TabIndex = 3;
            this.blueHolder.Text = "button5";
            this.blueHolder.UseVisualStyleBackColor = true;
            this.blueHolder.Visible = false;
            point = new Point(0x18, 0x175);
            this.blueEdit.Location = point;
            int[] numArray2 = new int[] { 0xff, 0, 0, 0 };
            this.blueEdit.Maximum = new decimal(numArray2);
            this.blueEdit.Name = "blueEdit";
            size = new Size(0x37, 20);
            this.blueEdit.Size = size;
            this.blueEdit.TabIndex = 4;
            this.blueEdit.ValueChanged += new EventHandler(this.blueEdit_ValueChanged);
            this.label2.AutoSize = true;
            point = new Point(8, 0x178);
            this.label2.Location = point;
            this.label2.Name = "label2";
            size = new Size(14, 13);
            this.label2.Size = size;
            this.label2.TabIndex = 5;
            this.label2.Text = "B";
            point = new Point(0x55, 0xe3);
            this.HueHolder.Location = point;
            this.HueHolder.Name = "HueHolder";
            size = new Size(150, 0x17);
            this.HueHolder.Size = size;
            this.HueHolder.TabIndex = 3;
            this.HueHolder.Text = "button5";
            this.HueHolder.UseVisualStyleBackColor = true;
            this.HueHolder.Visible = false;
            point = new Point(0x18, 0xe5);
            this.HueEdit.Location = point;
            int[] numArray = new int[] { 0x167, 0, 0, 0 };
            this.HueEdit.Maximum = new decimal(numArray);
            this.HueEdit.Name = "HueEdit";
            size = new Size(0x37, 20);
            this.HueEdit.Size = size;
            this.HueEdit.TabIndex = 4;
            this.HueEdit.ValueChanged += new EventHandler(this.HueEdit_ValueChanged);
            this.label3.AutoSize = true;
            point = new Point(9, 0xe8);
            this.label3.Location = point;
            this.label3.Name = "label3";
            size = new Size(15, 13);
            this.label3.Size = size;
            this.label3.TabIndex = 5;
            this.label3.Text = "H";
            point = new Point(0x55, 0x100);
            this.SaturationHolder.Location = point;
            this.SaturationHolder.Name = "SaturationHolder";
            size = new Size(150, 0x17);
            this.SaturationHolder.Size = size;
            this.SaturationHolder.TabIndex = 3;
            this.SaturationHolder.Text = "button5";
            this.SaturationHolder.UseVisualStyleBackColor = true;
            this.SaturationHolder.Visible = false;
            point = new Point(0x18, 0x102);
            this.SaturationEdit.Location = point;
            this.SaturationEdit.Name = "SaturationEdit";
            size = new Size(0x37, 20);
            this.SaturationEdit.Size = size;
            this.SaturationEdit.TabIndex = 4;
            this.SaturationEdit.ValueChanged += new EventHandler(this.SaturationEdit_ValueChanged);
            this.label4.AutoSize = true;
            point = new Point(9, 0x105);
            this.label4.Location = point;
            this.label4.Name = "label4";
            size = new Size(14, 13);
            this.label4.Size = size;
            this.label4.TabIndex = 5;
            this.label4.Text = "S";
            point = new Point(0x55, 0x11d);
            this.ValueHolder.Location = point;
            this.ValueHolder.Name = "ValueHolder";
            size = new Size(150, 0x17);
            this.ValueHolder.Size = size;
            this.ValueHolder.TabIndex = 3;
            this.ValueHolder.Text = "button5";
            this.ValueHolder.UseVisualStyleBackColor = true;
            this.ValueHolder.Visible = false;
            point = new Point(0x18, 0x11f);
            this.ValueEdit.Location = point;
            this.ValueEdit.Name = "ValueEdit";
            size = new Size(0x37, 20);
            this.ValueEdit.Size = size;
            this.ValueEdit.TabIndex = 4;
            this.ValueEdit.ValueChanged += new EventHandler(this.ValueEdit_ValueChanged);
            this.label5.AutoSize = true;
            point = new Point(9, 290);
            this.label5.Location = point;
            this.label5.Name = "label5";
            size = new Size(14, 13);
            this.label5.Size = size;
            this.label5.TabIndex = 5;
            this.label5.Text = "V";
            this.oldColorHolder.BackColor = Color.Gray;
            this.oldColorHolder.FlatStyle = FlatStyle.Flat;
            this.oldColorHolder.ForeColor = SystemColors.ControlText;
            point = new Point(12, 9);
            this.oldColorHolder.Location = point;
            this.oldColorHolder.Name = "oldColorHolder";
            size = new Size(0x49, 0x11);
            this.oldColorHolder.Size = size;
            this.oldColorHolder.TabIndex = 2;
            this.oldColorHolder.UseVisualStyleBackColor = true;
            this.oldColorHolder.Visible = false;
            point = new Point(0x2e, 0x19f);
            this.OK.Location = point;
            this.OK.Name = "OK";
            size = new Size(0x4b, 0x17);
            this.OK.Size = size;
            this.OK.TabIndex = 6;
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new EventHandler(this.OK_Click);
            point = new Point(0x7f, 0x19f);
            this.Cancel.Location = point;
            this.Cancel.Name = "Cancel";
            size = new Size(0x4b, 0x17);
            this.Cancel.Size = size;
            this.Cancel.TabIndex = 6;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new EventHandler(this.Cancel_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.Cancel);
            base.Controls.Add(this.OK);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.G);
            base.Controls.Add(this.ValueEdit);
            base.Controls.Add(this.SaturationEdit);
            base.Controls.Add(this.HueEdit);
            base.Controls.Add(this.blueEdit);
            base.Controls.Add(this.greenEdit);
            base.Controls.Add(this.redEdit);
            base.Controls.Add(this.ValueHolder);
            base.Controls.Add(this.SaturationHolder);
            base.Controls.Add(this.HueHolder);
            base.Controls.Add(this.blueHolder);
            base.Controls.Add(this.greenHolder);
            base.Controls.Add(this.redHolder);
            base.Controls.Add(this.newColorHolder);
            base.Controls.Add(this.oldColorHolder);
            base.Controls.Add(this.StaticHueHolder);
            base.Controls.Add(this.PaletteHolder);
            base.Name = "ColorPicker";
            base.Size = new Size(0xf7, 0x1c3);
            this.redEdit.EndInit();
            this.greenEdit.EndInit();
            this.blueEdit.EndInit();
            this.HueEdit.EndInit();
            this.SaturationEdit.EndInit();
            this.ValueEdit.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    
        /// <summary>
        /// Scales 0..1 components to 0..255 and rounds half up, e.g. 0.5 gives 127.5 + 0.5 = 128.
        /// NumericUpDown throws on values outside its range, so the result must stay within the
        /// edits' Maximum of 255.
        /// </summary>
        public unsafe void SetRGBControls(float* pRGB) {
            this.m_Ignore = 1;
            this.redEdit.Value = new decimal((int) (pRGB[0] * 255.0 + 0.5));
            this.greenEdit.Value = new decimal((int) (pRGB[1] * 255.0 + 0.5));
            this.blueEdit.Value = new decimal((int) (pRGB[2] * 255.0 + 0.5));
            this.m_Ignore = 0;
        }
    
        public unsafe void SetHSVControls(float* pHSV) {
            this.m_Ignore = 1;
            // Hue is rounded and capped to fit HueEdit's Maximum of 359, e.g. 359.6 rounds to 360
            // and becomes 359.
            int hue = (int) (pHSV[0] + 0.5);
            if (hue > 359) {
                hue = 359;
            }
            this.HueEdit.Value = new decimal(hue);
            this.SaturationEdit.Value = new decimal((int) (pHSV[1] * 100.0 + 0.5));
            this.ValueEdit.Value = new decimal((int) (pHSV[2] * 100.0 + 0.5));
            this.m_Ignore = 0;
        }
    
        /// <summary>
        /// Ends the native dialog through Module1.DialogEnd; OK passes 1 and Cancel passes 2.
        /// </summary>
        private unsafe void OK_Click(object sender, EventArgs e) {
            Module1.DialogEnd((CDialog*) this.m_pColorPickerDlg, 1);
        }
    
        private unsafe void Cancel_Click(object sender, EventArgs e) {
            Module1.DialogEnd((CDialog*) this.m_pColorPickerDlg, 2);
        }
    
        /// <summary>
        /// Only left-button drags count. The dialog's red component is read after MouseIn has taken
        /// the point. Writing redEdit raises ValueChanged with m_Ignore clear, so the value goes
        /// through Edit; an unchanged value raises no event.
        /// </summary>
        private unsafe void RedBar_MouseMove(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                this.m_pRedBar.MouseIn(e.X, e.Y);
                this.redEdit.Value = new decimal((int) (this.m_pColorPickerDlg->m_fRedComp * 255.0 + 0.5));
            }
        }
    
        private unsafe void GreenBar_MouseMove(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                this.m_pGreenBar.MouseIn(e.X, e.Y);
                this.greenEdit.Value = new decimal((int) (this.m_pColorPickerDlg->m_fGreenComp * 255.0 + 0.5));
            }
        }
    
        private unsafe void BlueBar_MouseMove(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                this.m_pBlueBar.MouseIn(e.X, e.Y);
                this.blueEdit.Value = new decimal((int) (this.m_pColorPickerDlg->m_fBlueComp * 255.0 + 0.5));
            }
        }
    
        private unsafe void HueBar_MouseMove(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                this.m_pHueBar.MouseIn(e.X, e.Y);
                this.HueEdit.Value = new decimal(this.ClampedHue());
            }
        }
    
        private unsafe void SaturationBar_MouseMove(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                this.m_pSaturationBar.MouseIn(e.X, e.Y);
                this.SaturationEdit.Value = new decimal((int) (this.m_pColorPickerDlg->m_fSaturation * 100.0 + 0.5));
            }
        }
    
        private unsafe void ValueBar_MouseMove(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                this.m_pValueBar.MouseIn(e.X, e.Y);
                this.ValueEdit.Value = new decimal((int) (this.m_pColorPickerDlg->m_fValue * 100.0 + 0.5));
            }
        }
    
        private unsafe void StaticHueBar_MouseMove(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                this.m_pStaticHueBar.MouseIn(e.X, e.Y);
                this.HueEdit.Value = new decimal(this.ClampedHue());
            }
        }

        /// <summary>
        /// Rounds the dialog's hue and clamps it to 0..359, the range HueEdit accepts. The hue bar
        /// and the static hue bar both use it.
        /// </summary>
        private unsafe int ClampedHue() {
            int hue = (int) (this.m_pColorPickerDlg->m_fHue + 0.5);
            if (hue > 359) {
                hue = 359;
            }
            if (hue < 0) {
                hue = 0;
            }
            return hue;
        }
    
        /// <summary>
        /// Saturation is written with m_Ignore set, so only the following Value write runs Edit,
        /// giving one pass for the pair. Both values are truncated rather than rounded, e.g. 0.999
        /// gives 99.
        /// </summary>
        private unsafe void PaletteBar_MouseMove(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                this.m_pPaletteBar.MouseIn(e.X, e.Y);
                this.m_Ignore = 1;
                this.SaturationEdit.Value = new decimal((int) (this.m_pColorPickerDlg->m_fSaturation * 100.0));
                this.m_Ignore = 0;
                this.ValueEdit.Value = new decimal((int) (this.m_pColorPickerDlg->m_fValue * 100.0));
            }
        }
    
        /// <summary>
        /// The components container is disposed first, and the finally still disposes the base
        /// control if that throws.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                try {
                    this.DisposeComponents();
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }
        }
    }

}
