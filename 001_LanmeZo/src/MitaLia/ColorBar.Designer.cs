namespace MitaLia
{
    using global::System.Drawing;

    using global::System.Windows.Forms;
    using System;
    using System.Runtime.InteropServices;

public class ColorBar : System.Windows.Forms.Button
{
    public int m_Type;
    public int m_Index;
    public unsafe CColorPickerNative* m_pNative;
    public Bitmap m_pBitmap;

    public unsafe void MouseIn(int x, int y, float* pCol)
    {
        if (this.m_Type == 0)
        {
            int maxX = this.ClientRectangle.Width - 1;
            x = Math.Max(0, Math.Min(maxX, x));
            pCol[this.m_Index] = ((float) x) / ((float) maxX);
        }
        else if (this.m_Type == 1)
        {
            int maxX = this.ClientRectangle.Width - 1;
            x = Math.Max(0, Math.Min(maxX, x));
            pCol[this.m_Index] = ((float) x) / ((float) maxX);
            if (this.m_Index == 0)
            {
                *pCol = *pCol * 359.9999f;
            }
        }
        else if (this.m_Type == 2)
        {
            int maxY = this.ClientRectangle.Height - 1;
            y = maxY - y;
            y = Math.Max(0, Math.Min(maxY, y));
            *pCol = (float) (((double) y) / ((double) maxY) * 359.9999f);
        }
        else if (this.m_Type == 3)
        {
            int maxX = this.ClientRectangle.Width - 1;
            x = Math.Max(0, Math.Min(maxX, x));
            pCol[1] = ((float) x) / ((float) maxX);
            int maxY = this.ClientRectangle.Height - 1;
            y = maxY - y;
            y = Math.Max(0, Math.Min(maxY, y));
            pCol[2] = ((float) y) / ((float) maxY);
        }
    }

}

public class ColorSwatch : System.Windows.Forms.Button
{
    public Color m_Col;

    protected override void OnPaint(PaintEventArgs e)
    {
    Rectangle clientRectangle = this.ClientRectangle;
    using (SolidBrush brush = new SolidBrush(this.m_Col))
    {
        e.Graphics.FillRectangle(brush, clientRectangle);
    }
    }

}

public partial class ColorPicker : System.Windows.Forms.Form
{
    private System.Windows.Forms.Button Cancel;
    private System.Windows.Forms.Button OK;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label G;
    private System.Windows.Forms.NumericUpDown ValueEdit;
    private System.Windows.Forms.NumericUpDown SaturationEdit;
    private System.Windows.Forms.NumericUpDown HueEdit;
    private System.Windows.Forms.NumericUpDown blueEdit;
    private System.Windows.Forms.NumericUpDown greenEdit;
    private System.Windows.Forms.NumericUpDown redEdit;
    private System.Windows.Forms.Button ValueHolder;
    private System.Windows.Forms.Button SaturationHolder;
    private System.Windows.Forms.Button HueHolder;
    private System.Windows.Forms.Button blueHolder;
    private System.Windows.Forms.Button greenHolder;
    private System.Windows.Forms.Button redHolder;
    private System.Windows.Forms.Button newColorHolder;
    private System.Windows.Forms.Button oldColorHolder;
    private System.Windows.Forms.Button StaticHueHolder;
    private System.Windows.Forms.Button PaletteHolder;
    private System.ComponentModel.Container components;
    private unsafe CColorPickerNative* m_pNative;
    private ColorBar m_pRedBar;
    private ColorBar m_pGreenBar;
    private ColorBar m_pBlueBar;
    private ColorBar m_pHueBar;
    private ColorBar m_pSaturationBar;
    private ColorBar m_pValueBar;
    private ColorBar m_pStaticHueBar;
    private ColorBar m_pPaletteBar;
    private ColorSwatch m_pOldColor;
    private ColorSwatch m_pNewColor;
    private int m_bIgnore;
    public ColorChangedHandler m_ColorChanged;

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
    ((System.ComponentModel.ISupportInitialize) this.ValueEdit).BeginInit();
    ((System.ComponentModel.ISupportInitialize) this.SaturationEdit).BeginInit();
    ((System.ComponentModel.ISupportInitialize) this.HueEdit).BeginInit();
    ((System.ComponentModel.ISupportInitialize) this.blueEdit).BeginInit();
    ((System.ComponentModel.ISupportInitialize) this.greenEdit).BeginInit();
    ((System.ComponentModel.ISupportInitialize) this.redEdit).BeginInit();
    this.SuspendLayout();
    this.Cancel.Location = new Point(0x7f, 0x19f);
    this.Cancel.Name = "Cancel";
    Size size25 = new Size(0x4b, 0x17);
    this.Cancel.Size = size25;
    this.Cancel.TabIndex = 0x1d;
    this.Cancel.Text = "Cancel";
    this.Cancel.UseVisualStyleBackColor = true;
    this.Cancel.Click += new EventHandler(this.Cancel_Click);
    this.OK.Location = new Point(0x2e, 0x19f);
    this.OK.Name = "OK";
    Size size26 = new Size(0x4b, 0x17);
    this.OK.Size = size26;
    this.OK.TabIndex = 30;
    this.OK.Text = "OK";
    this.OK.UseVisualStyleBackColor = true;
    this.OK.Click += new EventHandler(this.OK_Click);
    this.label5.AutoSize = true;
    this.label5.Location = new Point(9, 290);
    this.label5.Name = "label5";
    Size size27 = new Size(14, 13);
    this.label5.Size = size27;
    this.label5.TabIndex = 0x19;
    this.label5.Text = "V";
    this.label4.AutoSize = true;
    this.label4.Location = new Point(9, 0x105);
    this.label4.Name = "label4";
    Size size28 = new Size(14, 13);
    this.label4.Size = size28;
    this.label4.TabIndex = 0x18;
    this.label4.Text = "S";
    this.label3.AutoSize = true;
    this.label3.Location = new Point(9, 0xe8);
    this.label3.Name = "label3";
    Size size29 = new Size(15, 13);
    this.label3.Size = size29;
    this.label3.TabIndex = 0x17;
    this.label3.Text = "H";
    this.label2.AutoSize = true;
    this.label2.Location = new Point(8, 0x178);
    this.label2.Name = "label2";
    Size size30 = new Size(14, 13);
    this.label2.Size = size30;
    this.label2.TabIndex = 0x1c;
    this.label2.Text = "B";
    this.label1.AutoSize = true;
    this.label1.Location = new Point(8, 0x15b);
    this.label1.Name = "label1";
    Size size31 = new Size(15, 13);
    this.label1.Size = size31;
    this.label1.TabIndex = 0x1b;
    this.label1.Text = "G";
    this.G.AutoSize = true;
    this.G.Location = new Point(8, 0x13e);
    this.G.Name = "G";
    Size size32 = new Size(15, 13);
    this.G.Size = size32;
    this.G.TabIndex = 0x1a;
    this.G.Text = "R";
    this.ValueEdit.Location = new Point(0x18, 0x11f);
    this.ValueEdit.Name = "ValueEdit";
    Size size33 = new Size(0x37, 20);
    this.ValueEdit.Size = size33;
    this.ValueEdit.TabIndex = 20;
    this.ValueEdit.ValueChanged += new EventHandler(this.ValueEdit_ValueChanged);
    this.SaturationEdit.Location = new Point(0x18, 0x102);
    this.SaturationEdit.Name = "SaturationEdit";
    Size size34 = new Size(0x37, 20);
    this.SaturationEdit.Size = size34;
    this.SaturationEdit.TabIndex = 0x13;
    this.SaturationEdit.ValueChanged += new EventHandler(this.SaturationEdit_ValueChanged);
    this.HueEdit.Location = new Point(0x18, 0xe5);
    this.HueEdit.Maximum = new decimal(new int[] { 0x167, 0, 0, 0 });
    this.HueEdit.Name = "HueEdit";
    Size size35 = new Size(0x37, 20);
    this.HueEdit.Size = size35;
    this.HueEdit.TabIndex = 0x16;
    this.HueEdit.ValueChanged += new EventHandler(this.HueEdit_ValueChanged);
    this.blueEdit.Location = new Point(0x18, 0x175);
    this.blueEdit.Maximum = new decimal(new int[] { 0xff, 0, 0, 0 });
    this.blueEdit.Name = "blueEdit";
    Size size36 = new Size(0x37, 20);
    this.blueEdit.Size = size36;
    this.blueEdit.TabIndex = 0x15;
    this.blueEdit.ValueChanged += new EventHandler(this.blueEdit_ValueChanged);
    this.greenEdit.Location = new Point(0x18, 0x159);
    this.greenEdit.Maximum = new decimal(new int[] { 0xff, 0, 0, 0 });
    this.greenEdit.Name = "greenEdit";
    Size size37 = new Size(0x37, 20);
    this.greenEdit.Size = size37;
    this.greenEdit.TabIndex = 0x11;
    this.greenEdit.ValueChanged += new EventHandler(this.greenEdit_ValueChanged);
    this.redEdit.Location = new Point(0x18, 0x13c);
    this.redEdit.Maximum = new decimal(new int[] { 0xff, 0, 0, 0 });
    this.redEdit.Name = "redEdit";
    Size size38 = new Size(0x37, 20);
    this.redEdit.Size = size38;
    this.redEdit.TabIndex = 0x12;
    this.redEdit.ValueChanged += new EventHandler(this.redEdit_ValueChanged);
    this.ValueHolder.Location = new Point(0x55, 0x11d);
    this.ValueHolder.Name = "ValueHolder";
    Size size39 = new Size(150, 0x17);
    this.ValueHolder.Size = size39;
    this.ValueHolder.TabIndex = 13;
    this.ValueHolder.Text = "button5";
    this.ValueHolder.UseVisualStyleBackColor = true;
    this.ValueHolder.Visible = false;
    this.SaturationHolder.Location = new Point(0x55, 0x100);
    this.SaturationHolder.Name = "SaturationHolder";
    Size size40 = new Size(150, 0x17);
    this.SaturationHolder.Size = size40;
    this.SaturationHolder.TabIndex = 12;
    this.SaturationHolder.Text = "button5";
    this.SaturationHolder.UseVisualStyleBackColor = true;
    this.SaturationHolder.Visible = false;
    this.HueHolder.Location = new Point(0x55, 0xe3);
    this.HueHolder.Name = "HueHolder";
    Size size41 = new Size(150, 0x17);
    this.HueHolder.Size = size41;
    this.HueHolder.TabIndex = 11;
    this.HueHolder.Text = "button5";
    this.HueHolder.UseVisualStyleBackColor = true;
    this.HueHolder.Visible = false;
    this.blueHolder.Location = new Point(0x55, 0x173);
    this.blueHolder.Name = "blueHolder";
    Size size42 = new Size(150, 0x17);
    this.blueHolder.Size = size42;
    this.blueHolder.TabIndex = 0x10;
    this.blueHolder.Text = "button5";
    this.blueHolder.UseVisualStyleBackColor = true;
    this.blueHolder.Visible = false;
    this.greenHolder.Location = new Point(0x55, 0x157);
    this.greenHolder.Name = "greenHolder";
    Size size43 = new Size(150, 0x17);
    this.greenHolder.Size = size43;
    this.greenHolder.TabIndex = 15;
    this.greenHolder.Text = "button5";
    this.greenHolder.UseVisualStyleBackColor = true;
    this.greenHolder.Visible = false;
    this.redHolder.Location = new Point(0x55, 0x13a);
    this.redHolder.Name = "redHolder";
    Size size44 = new Size(150, 0x17);
    this.redHolder.Size = size44;
    this.redHolder.TabIndex = 14;
    this.redHolder.Text = "button5";
    this.redHolder.UseVisualStyleBackColor = true;
    this.redHolder.Visible = false;
    this.newColorHolder.Location = new Point(0x53, 9);
    this.newColorHolder.Name = "newColorHolder";
    Size size45 = new Size(0x7d, 0x11);
    this.newColorHolder.Size = size45;
    this.newColorHolder.TabIndex = 9;
    this.newColorHolder.Text = "button3";
    this.newColorHolder.UseVisualStyleBackColor = true;
    this.newColorHolder.Visible = false;
    this.oldColorHolder.BackColor = Color.Gray;
    this.oldColorHolder.FlatStyle = FlatStyle.Flat;
    this.oldColorHolder.ForeColor = SystemColors.ControlText;
    this.oldColorHolder.Location = new Point(12, 9);
    this.oldColorHolder.Name = "oldColorHolder";
    Size size46 = new Size(0x49, 0x11);
    this.oldColorHolder.Size = size46;
    this.oldColorHolder.TabIndex = 10;
    this.oldColorHolder.UseVisualStyleBackColor = true;
    this.oldColorHolder.Visible = false;
    this.StaticHueHolder.Location = new Point(0xd6, 0x20);
    this.StaticHueHolder.Name = "StaticHueHolder";
    Size size47 = new Size(0x15, 0xbd);
    this.StaticHueHolder.Size = size47;
    this.StaticHueHolder.TabIndex = 8;
    this.StaticHueHolder.Text = "button2";
    this.StaticHueHolder.UseVisualStyleBackColor = true;
    this.StaticHueHolder.Visible = false;
    this.PaletteHolder.Location = new Point(12, 0x20);
    this.PaletteHolder.Name = "PaletteHolder";
    Size size48 = new Size(0xc4, 0xbd);
    this.PaletteHolder.Size = size48;
    this.PaletteHolder.TabIndex = 7;
    this.PaletteHolder.Text = "button1";
    this.PaletteHolder.UseVisualStyleBackColor = true;
    this.PaletteHolder.Visible = false;
    SizeF ef16 = new SizeF(6f, 13f);
    this.AutoScaleDimensions = ef16;
    this.AutoScaleMode = AutoScaleMode.Font;
    Size size49 = new Size(0xf9, 450);
    this.ClientSize = size49;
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
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.Name = "ColorPicker";
    this.Text = "ColorPicker";
    ((System.ComponentModel.ISupportInitialize) this.ValueEdit).EndInit();
    ((System.ComponentModel.ISupportInitialize) this.SaturationEdit).EndInit();
    ((System.ComponentModel.ISupportInitialize) this.HueEdit).EndInit();
    ((System.ComponentModel.ISupportInitialize) this.blueEdit).EndInit();
    ((System.ComponentModel.ISupportInitialize) this.greenEdit).EndInit();
    ((System.ComponentModel.ISupportInitialize) this.redEdit).EndInit();
    base.ResumeLayout(false);
    base.PerformLayout();
    }


    public event ColorChangedHandler ColorChanged
    {
        add
        {
            this.m_ColorChanged = (ColorChangedHandler) Delegate.Combine(this.m_ColorChanged, value);
        }
        remove
        {
            this.m_ColorChanged = (ColorChangedHandler) Delegate.Remove(this.m_ColorChanged, value);
        }
    }

    public delegate void ColorChangedHandler(object pObject);

    public void raise_ColorChanged(object pObject)
    {
        if (this.m_ColorChanged != null)
        {
            this.m_ColorChanged(pObject);
        }
    }



    private unsafe void SetRGBControls()
    {
        this.m_bIgnore = 1;
        float* numPtr = ColorPickerNativeMethods.GetRGB(this.m_pNative);
        this.redEdit.Value = (int) ((*numPtr * 255.0) + 0.5);
        this.greenEdit.Value = (int) ((numPtr[1] * 255.0) + 0.5);
        this.blueEdit.Value = (int) ((numPtr[2] * 255.0) + 0.5);
        this.m_bIgnore = 0;
    }

    private unsafe void SetHSVControls()
    {
        this.m_bIgnore = 1;
        float* numPtr = ColorPickerNativeMethods.GetHSV(this.m_pNative);
        int num13;
        if (0x167 < ((int) ((*numPtr + 0.5))))
        {
            num13 = 0x167;
        }
        else
        {
            num13 = (int) ((*numPtr + 0.5));
        }
        this.HueEdit.Value = num13;
        this.SaturationEdit.Value = (int) ((numPtr[1] * 100.0) + 0.5);
        this.ValueEdit.Value = (int) ((numPtr[2] * 100.0) + 0.5);
        this.m_bIgnore = 0;
    }

    public virtual unsafe void SetColor(float* pRGB)
    {
        ColorPickerNativeMethods.SetRGB(this.m_pNative, pRGB);
        this.m_bIgnore = 1;
        this.SetColor();
        this.m_bIgnore = 0;
        this.SetRGBControls();
        this.SetHSVControls();
    }

    public virtual unsafe void SetColor()
    {
        this.m_pNewColor.m_Col = Color.FromArgb(0xff, (int) ((*ColorPickerNativeMethods.GetRGB(this.m_pNative) * 255.0) + 0.5), (int) ((ColorPickerNativeMethods.GetRGB(this.m_pNative)[1] * 255.0) + 0.5), (int) ((ColorPickerNativeMethods.GetRGB(this.m_pNative)[2] * 255.0) + 0.5));
        this.m_pNewColor.Invalidate();
        this.m_pRedBar.Invalidate();
        this.m_pGreenBar.Invalidate();
        this.m_pBlueBar.Invalidate();
        this.m_pHueBar.Invalidate();
        this.m_pSaturationBar.Invalidate();
        this.m_pValueBar.Invalidate();
        this.m_pStaticHueBar.Invalidate();
        this.m_pPaletteBar.Invalidate();
        if (this.m_bIgnore == 0)
        {
            this.raise_ColorChanged(this);
        }
    }

    public virtual unsafe void GetColor(float* pRGB)
    {
        ColorPickerNativeMethods.GetRGB(this.m_pNative, pRGB);
    }



    private void OK_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.OK;
        this.Close();
    }

    private void Cancel_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
        this.Close();
    }

    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (!disposing)
        {
            base.Dispose(disposing);
        }
        else
        {
            try
            {
                this.ReleaseNative();
            }
            finally
            {
                base.Dispose(true);
            }
        }
    }
}
}
