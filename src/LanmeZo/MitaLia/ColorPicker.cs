/*
 * Mirrors a native color object into the dialog's numeric boxes and drawn bars, and tells
 * subscribers when the color changes. SetRGBControls and SetHSVControls read float components
 * through m_pNative, scale and round them to whole numbers and write them into the NumericUpDown
 * boxes while m_Ignore is 1. SetColor turns the native RGB into a Color, stores it in the
 * new-color swatch, invalidates every bar so it repaints from the current state, and then raises
 * ColorChanged with the form as the argument. m_pNative must point to a live object before any of
 * these run; nothing here assigns or frees it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MitaLia {
   public partial class ColorPicker : Form {
      /// <summary>
      /// The native colour object is created first because every bar below is built around
      /// m_pNative. The bars are created after InitializeComponent, since the holder buttons they
      /// are placed over only exist after that call. All eight bars share the same native colour
      /// object and the same Bar_MouseMove handler. The colour parts are linked to the form only
      /// here, and m_pNative is released in Dispose.
      /// </summary>
      public unsafe ColorPicker() {
         this.InitializeComponent();
         // The native colour state, the bars and the old and new colour swatches over their
         // placeholders.
         this.m_pNative = Module1.ColorPickerNativeCreate((CColorPickerNative*)Module1.@new((uint)sizeof(CColorPickerNative)));
         this.m_pRedBar = Module1.ColorPickerBar(this.redHolder, 0, 0, this.m_pNative, this.Bar_MouseMove);
         this.m_pGreenBar = Module1.ColorPickerBar(this.greenHolder, 0, 1, this.m_pNative, this.Bar_MouseMove);
         this.m_pBlueBar = Module1.ColorPickerBar(this.blueHolder, 0, 2, this.m_pNative, this.Bar_MouseMove);
         this.m_pHueBar = Module1.ColorPickerBar(this.HueHolder, 1, 0, this.m_pNative, this.Bar_MouseMove);
         this.m_pSaturationBar = Module1.ColorPickerBar(this.SaturationHolder, 1, 1, this.m_pNative, this.Bar_MouseMove);
         this.m_pValueBar = Module1.ColorPickerBar(this.ValueHolder, 1, 2, this.m_pNative, this.Bar_MouseMove);
         this.m_pStaticHueBar = Module1.ColorPickerBar(this.StaticHueHolder, 2, 0, this.m_pNative, this.Bar_MouseMove);
         this.m_pPaletteBar = Module1.ColorPickerBar(this.PaletteHolder, 3, 0, this.m_pNative, this.Bar_MouseMove);
         this.m_pOldColor = Module1.ColorPickerPart(new ColorSwatch(), this.oldColorHolder);
         this.m_pNewColor = Module1.ColorPickerPart(new ColorSwatch(), this.newColorHolder);
      }

      /// <summary>
      /// Raw pointer into native memory, shared by the form and every bar; Dispose deletes it and
      /// sets it to null, so nothing may use it after disposal.
      /// </summary>
      public unsafe CColorPickerNative* m_pNative;
      public ColorBar m_pRedBar;
      public ColorBar m_pGreenBar;
      public ColorBar m_pBlueBar;
      public ColorBar m_pHueBar;
      public ColorBar m_pSaturationBar;
      public ColorBar m_pValueBar;
      public ColorBar m_pStaticHueBar;
      public ColorBar m_pPaletteBar;
      public ColorSwatch m_pOldColor;
      public ColorSwatch m_pNewColor;
      /// <summary>
      /// Is 1 only while SetRGBControls or SetHSVControls are writing the boxes. Setting Value
      /// fires the ValueChanged handlers wired in InitializeComponent, so this flag marks those
      /// writes as coming from this code rather than the user.
      /// </summary>
      public int m_Ignore;
      /// <summary>
      /// Backing delegate for ColorChanged; it is null while no handler is attached.
      /// </summary>
      public ColorChangedHandler m_ColorChanged;

      //
      // Visual Studio .NET designer support
      //

      /// <summary>
      /// Dispose of the window...
      /// </summary>
      protected override void Dispose(bool disposing) {
         if (disposing) {
            try {
               if (this.components != null) {
                  this.components.Dispose();
               }
            } finally {
               // Called in finally so the base form is still disposed if disposing the components
               // container throws.
               unsafe { Module1.delete(this.m_pNative); this.m_pNative = null; }
               base.Dispose(true);
            }
         } else {
            base.Dispose(false);
         }
      }

      // Required designer variable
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
      private System.ComponentModel.Container components = null;

      public event ColorChangedHandler ColorChanged {
         add {
            // Delegate.Combine on a null field simply returns the added handler, and
            // Delegate.Remove of the last handler returns null, which is the state
            // raise_ColorChanged tests for.
            this.m_ColorChanged = (ColorChangedHandler)(object)System.Delegate.Combine(this.m_ColorChanged, value);
         }
         remove {
            this.m_ColorChanged = (ColorChangedHandler)(object)System.Delegate.Remove(this.m_ColorChanged, value);
         }
      }

      /// <summary>
      /// Does nothing when no handler is attached, so SetColor can call it without checking first.
      /// </summary>
      public void raise_ColorChanged(object pObject) {
         if (this.m_ColorChanged != null) {
            this.m_ColorChanged.Invoke(pObject);
         }
      }

      /// <summary>
      /// m_Ignore is raised before the first Value write, so the ValueChanged handler each write
      /// fires reaches Edit and returns at once instead of re-entering.
      /// </summary>
      private unsafe void SetRGBControls() {
         this.m_Ignore = 1;
         float* pfRGB = this.m_pNative->GetRGB();
         // Scales the 0..1 component to 0..255 and rounds half up by adding 0.5 before truncating,
         // e.g. 0.5 gives 127.5 + 0.5 = 128.
         this.redEdit.Value = (int)(((double)((float)pfRGB[0]) * 255) + 0.5);
         this.greenEdit.Value = (int)(((double)((float)pfRGB[1]) * 255) + 0.5);
         this.blueEdit.Value = (int)(((double)((float)pfRGB[2]) * 255) + 0.5);
         this.m_Ignore = 0;
      }

      private unsafe void SetHSVControls() {
         this.m_Ignore = 1;
         float* pfHSV = this.m_pNative->GetHSV();
         // Rounds the hue and caps it at 359, the HueEdit maximum, so a hue near 360 is not
         // rejected by the box; e.g. 359.7 rounds to 360 and becomes 359.
         this.HueEdit.Value = ((359 < ((int)(((double)((float)pfHSV[0])) + 0.5))) ? 359 : ((int)(((double)((float)pfHSV[0])) + 0.5)));
         // Saturation and value are 0..1 fractions shown as percentages, e.g. 0.25 gives 25.5,
         // truncated to 25, within the box's default 0..100 range.
         this.SaturationEdit.Value = (int)(((double)((float)pfHSV[1]) * 100) + 0.5);
         this.ValueEdit.Value = (int)(((double)((float)pfHSV[2]) * 100) + 0.5);
         this.m_Ignore = 0;
      }

      /// <summary>
      /// The incoming colour goes to the native object before SetColor() runs, because that method
      /// reads GetRGB. The old swatch takes the colour only here, so it keeps showing the starting
      /// colour while later edits change only the new swatch. SetColor() does not test m_Ignore, so
      /// ColorChanged is raised here too, and the boxes are filled only after that.
      /// </summary>
      public virtual unsafe void SetColor(float* pRGB) {
         this.m_pNative->SetColor(pRGB);
         this.m_pOldColor.m_Col = Module1.ColorOf(pRGB);
         this.m_pOldColor.Invalidate();
         this.m_Ignore = 1;
         this.SetColor();
         this.m_Ignore = 0;
         this.SetRGBControls();
         this.SetHSVControls();
      }

      /// <summary>
      /// Copies the current native colour into the buffer the caller passes in. After OK this is
      /// how the edited result is read back.
      /// </summary>
      public virtual unsafe void GetColor(float* pRGB) {
         this.m_pNative->GetColor(pRGB);
      }

      // A component typed in (0..2 RGB, 3..5 HSV) or picked on a bar: the colour takes it.
      private unsafe void Edit(int index, float value) {
         // Drops the box writes made by SetRGBControls and SetHSVControls. Without this guard each
         // write would feed its rounded value back into the colour. For example, a red of 0.5
         // shown as 128 would come back as 128/255 ≈ 0.502, and the other boxes would be rewritten
         // in a loop.
         if (this.m_Ignore != 0) {
            return;
         }
         // The component is changed in the native RGB data first. Both box groups are then
         // refreshed from it, so an RGB edit updates the HSV boxes and the reverse. SetColor() is
         // called last, so it repaints and notifies using the new value.
         Module1.ColorPickerEdit(this.m_pNative->GetRGB(), index, value);
         this.SetRGBControls();
         this.SetHSVControls();
         this.SetColor();
      }

      /// <summary>
      /// Each handler undoes its box's display scaling before calling Edit. RGB is divided by 255
      /// (51 gives 0.2) and saturation and value by 100 (25 gives 0.25). Hue is passed in whole
      /// degrees, the same unit SetHSVControls shows it in.
      /// </summary>
      private void redEdit_ValueChanged(object sender, EventArgs e) { this.Edit(0, (float)this.redEdit.Value / 255f); }
      private void greenEdit_ValueChanged(object sender, EventArgs e) { this.Edit(1, (float)this.greenEdit.Value / 255f); }
      private void blueEdit_ValueChanged(object sender, EventArgs e) { this.Edit(2, (float)this.blueEdit.Value / 255f); }
      private void HueEdit_ValueChanged(object sender, EventArgs e) { this.Edit(3, (float)this.HueEdit.Value); }
      private void SaturationEdit_ValueChanged(object sender, EventArgs e) { this.Edit(4, (float)this.SaturationEdit.Value / 100f); }
      private void ValueEdit_ValueChanged(object sender, EventArgs e) { this.Edit(5, (float)this.ValueEdit.Value / 100f); }

      // A press or drag on a bar picks its component there (RGB bars RGB, the others HSV).
      private unsafe void Bar_MouseMove(object sender, MouseEventArgs e) {
         ColorBar bar = (ColorBar)sender;
         // Type-0 bars edit from component index 0 and all others from index 3, the first HSV
         // index in Edit's numbering.
         int i = bar.m_Type == 0 ? 0 : 3;
         // Only a left-button press or drag changes the colour; a plain hover returns here.
         if (e.Button != MouseButtons.Left) {
            return;
         }
         // The bar writes its picked value through the pointer GetRGB() + i, directly into the
         // native data.
         bar.MouseIn(e.X, e.Y, this.m_pNative->GetRGB() + i);
         // Reads back the value the bar just wrote and passes it through Edit, the same path as
         // typed input. This updates the boxes, swatch, bars and listeners the same way.
         this.Edit(i, this.m_pNative->GetRGB()[i]);
      }

      /// <summary>
      /// Called both from Edit and from SetColor(float*), so listeners hear about the initial
      /// colour as well as every later change.
      /// </summary>
      public virtual unsafe void SetColor() {
         // Alpha is fixed at 255, and each channel uses the same round-half-up scaling as
         // SetRGBControls, so the swatch matches the numbers in the boxes.
         this.m_pNewColor.m_Col = Color.FromArgb(255, (int)(((double)this.m_pNative->GetRGB()[0] * 255) + 0.5), (int)(((double)this.m_pNative->GetRGB()[1] * 255) + 0.5), (int)(((double)this.m_pNative->GetRGB()[2] * 255) + 0.5));
         this.m_pNewColor.Invalidate();
         this.m_pRedBar.Invalidate();
         this.m_pGreenBar.Invalidate();
         this.m_pBlueBar.Invalidate();
         this.m_pHueBar.Invalidate();
         this.m_pSaturationBar.Invalidate();
         this.m_pValueBar.Invalidate();
         this.m_pStaticHueBar.Invalidate();
         this.m_pPaletteBar.Invalidate();
         // Listeners are told only after the swatch and bars have been updated.
         this.raise_ColorChanged(this);
      }

      /// <summary>
      /// Only the RGB boxes (maximum 255) and HueEdit (maximum 359) change their range; saturation
      /// and value keep the default 0..100. The holder buttons are hidden, because the bars and
      /// swatches made in the constructor are what is shown in their place.
      /// </summary>
      private void InitializeComponent() {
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
         // 
         // Cancel
         // 
         this.Cancel.Location = new System.Drawing.Point(127, 415);
         this.Cancel.Name = "Cancel";
         this.Cancel.Size = new System.Drawing.Size(75, 23);
         this.Cancel.TabIndex = 29;
         this.Cancel.Text = "Cancel";
         this.Cancel.UseVisualStyleBackColor = true;
         this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
         // 
         // OK
         // 
         this.OK.Location = new System.Drawing.Point(46, 415);
         this.OK.Name = "OK";
         this.OK.Size = new System.Drawing.Size(75, 23);
         this.OK.TabIndex = 30;
         this.OK.Text = "OK";
         this.OK.UseVisualStyleBackColor = true;
         this.OK.Click += new System.EventHandler(this.OK_Click);
         // 
         // label5
         // 
         this.label5.AutoSize = true;
         this.label5.Location = new System.Drawing.Point(9, 290);
         this.label5.Name = "label5";
         this.label5.Size = new System.Drawing.Size(14, 13);
         this.label5.TabIndex = 25;
         this.label5.Text = "V";
         // 
         // label4
         // 
         this.label4.AutoSize = true;
         this.label4.Location = new System.Drawing.Point(9, 261);
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size(14, 13);
         this.label4.TabIndex = 24;
         this.label4.Text = "S";
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Location = new System.Drawing.Point(9, 232);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(15, 13);
         this.label3.TabIndex = 23;
         this.label3.Text = "H";
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(8, 376);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(14, 13);
         this.label2.TabIndex = 28;
         this.label2.Text = "B";
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(8, 347);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(15, 13);
         this.label1.TabIndex = 27;
         this.label1.Text = "G";
         // 
         // G
         // 
         this.G.AutoSize = true;
         this.G.Location = new System.Drawing.Point(8, 318);
         this.G.Name = "G";
         this.G.Size = new System.Drawing.Size(15, 13);
         this.G.TabIndex = 26;
         this.G.Text = "R";
         // 
         // ValueEdit
         // 
         this.ValueEdit.Location = new System.Drawing.Point(24, 287);
         this.ValueEdit.Name = "ValueEdit";
         this.ValueEdit.Size = new System.Drawing.Size(55, 20);
         this.ValueEdit.TabIndex = 20;
         this.ValueEdit.ValueChanged += new System.EventHandler(this.ValueEdit_ValueChanged);
         // 
         // SaturationEdit
         // 
         this.SaturationEdit.Location = new System.Drawing.Point(24, 258);
         this.SaturationEdit.Name = "SaturationEdit";
         this.SaturationEdit.Size = new System.Drawing.Size(55, 20);
         this.SaturationEdit.TabIndex = 19;
         this.SaturationEdit.ValueChanged += new System.EventHandler(this.SaturationEdit_ValueChanged);
         // 
         // HueEdit
         // 
         this.HueEdit.Location = new System.Drawing.Point(24, 229);
         this.HueEdit.Maximum = new decimal(new int[] {
            359,
            0,
            0,
            0});
         this.HueEdit.Name = "HueEdit";
         this.HueEdit.Size = new System.Drawing.Size(55, 20);
         this.HueEdit.TabIndex = 22;
         this.HueEdit.ValueChanged += new System.EventHandler(this.HueEdit_ValueChanged);
         // 
         // blueEdit
         // 
         this.blueEdit.Location = new System.Drawing.Point(24, 373);
         this.blueEdit.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
         this.blueEdit.Name = "blueEdit";
         this.blueEdit.Size = new System.Drawing.Size(55, 20);
         this.blueEdit.TabIndex = 21;
         this.blueEdit.ValueChanged += new System.EventHandler(this.blueEdit_ValueChanged);
         // 
         // greenEdit
         // 
         this.greenEdit.Location = new System.Drawing.Point(24, 345);
         this.greenEdit.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
         this.greenEdit.Name = "greenEdit";
         this.greenEdit.Size = new System.Drawing.Size(55, 20);
         this.greenEdit.TabIndex = 17;
         this.greenEdit.ValueChanged += new System.EventHandler(this.greenEdit_ValueChanged);
         // 
         // redEdit
         // 
         this.redEdit.Location = new System.Drawing.Point(24, 316);
         this.redEdit.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
         this.redEdit.Name = "redEdit";
         this.redEdit.Size = new System.Drawing.Size(55, 20);
         this.redEdit.TabIndex = 18;
         this.redEdit.ValueChanged += new System.EventHandler(this.redEdit_ValueChanged);
         // 
         // ValueHolder
         // 
         this.ValueHolder.Location = new System.Drawing.Point(85, 285);
         this.ValueHolder.Name = "ValueHolder";
         this.ValueHolder.Size = new System.Drawing.Size(150, 23);
         this.ValueHolder.TabIndex = 13;
         this.ValueHolder.Text = "button5";
         this.ValueHolder.UseVisualStyleBackColor = true;
         this.ValueHolder.Visible = false;
         // 
         // SaturationHolder
         // 
         this.SaturationHolder.Location = new System.Drawing.Point(85, 256);
         this.SaturationHolder.Name = "SaturationHolder";
         this.SaturationHolder.Size = new System.Drawing.Size(150, 23);
         this.SaturationHolder.TabIndex = 12;
         this.SaturationHolder.Text = "button5";
         this.SaturationHolder.UseVisualStyleBackColor = true;
         this.SaturationHolder.Visible = false;
         // 
         // HueHolder
         // 
         this.HueHolder.Location = new System.Drawing.Point(85, 227);
         this.HueHolder.Name = "HueHolder";
         this.HueHolder.Size = new System.Drawing.Size(150, 23);
         this.HueHolder.TabIndex = 11;
         this.HueHolder.Text = "button5";
         this.HueHolder.UseVisualStyleBackColor = true;
         this.HueHolder.Visible = false;
         // 
         // blueHolder
         // 
         this.blueHolder.Location = new System.Drawing.Point(85, 371);
         this.blueHolder.Name = "blueHolder";
         this.blueHolder.Size = new System.Drawing.Size(150, 23);
         this.blueHolder.TabIndex = 16;
         this.blueHolder.Text = "button5";
         this.blueHolder.UseVisualStyleBackColor = true;
         this.blueHolder.Visible = false;
         // 
         // greenHolder
         // 
         this.greenHolder.Location = new System.Drawing.Point(85, 343);
         this.greenHolder.Name = "greenHolder";
         this.greenHolder.Size = new System.Drawing.Size(150, 23);
         this.greenHolder.TabIndex = 15;
         this.greenHolder.Text = "button5";
         this.greenHolder.UseVisualStyleBackColor = true;
         this.greenHolder.Visible = false;
         // 
         // redHolder
         // 
         this.redHolder.Location = new System.Drawing.Point(85, 314);
         this.redHolder.Name = "redHolder";
         this.redHolder.Size = new System.Drawing.Size(150, 23);
         this.redHolder.TabIndex = 14;
         this.redHolder.Text = "button5";
         this.redHolder.UseVisualStyleBackColor = true;
         this.redHolder.Visible = false;
         // 
         // newColorHolder
         // 
         this.newColorHolder.Location = new System.Drawing.Point(83, 9);
         this.newColorHolder.Name = "newColorHolder";
         this.newColorHolder.Size = new System.Drawing.Size(125, 17);
         this.newColorHolder.TabIndex = 9;
         this.newColorHolder.Text = "button3";
         this.newColorHolder.UseVisualStyleBackColor = true;
         this.newColorHolder.Visible = false;
         // 
         // oldColorHolder
         // 
         this.oldColorHolder.BackColor = System.Drawing.Color.Gray;
         this.oldColorHolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.oldColorHolder.ForeColor = System.Drawing.SystemColors.ControlText;
         this.oldColorHolder.Location = new System.Drawing.Point(12, 9);
         this.oldColorHolder.Name = "oldColorHolder";
         this.oldColorHolder.Size = new System.Drawing.Size(73, 17);
         this.oldColorHolder.TabIndex = 10;
         this.oldColorHolder.UseVisualStyleBackColor = true;
         this.oldColorHolder.Visible = false;
         // 
         // StaticHueHolder
         // 
         this.StaticHueHolder.Location = new System.Drawing.Point(214, 32);
         this.StaticHueHolder.Name = "StaticHueHolder";
         this.StaticHueHolder.Size = new System.Drawing.Size(21, 189);
         this.StaticHueHolder.TabIndex = 8;
         this.StaticHueHolder.Text = "button2";
         this.StaticHueHolder.UseVisualStyleBackColor = true;
         this.StaticHueHolder.Visible = false;
         // 
         // PaletteHolder
         // 
         this.PaletteHolder.Location = new System.Drawing.Point(12, 32);
         this.PaletteHolder.Name = "PaletteHolder";
         this.PaletteHolder.Size = new System.Drawing.Size(196, 189);
         this.PaletteHolder.TabIndex = 7;
         this.PaletteHolder.Text = "button1";
         this.PaletteHolder.UseVisualStyleBackColor = true;
         this.PaletteHolder.Visible = false;
         // 
         // ColorPicker
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(249, 450);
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
         this.Name = "ColorPicker";
         this.Text = "ColorPicker";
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
      /// DialogResult is set before Close so a caller using ShowDialog reads OK; Cancel does the
      /// same with Cancel.
      /// </summary>
      private void OK_Click(object sender, EventArgs e) {
         this.DialogResult = DialogResult.OK;
         this.Close();
      }

      private void Cancel_Click(object sender, EventArgs e) {
         this.DialogResult = DialogResult.Cancel;
         this.Close();
      }

      /// <summary>
      /// When raised from SetColor(), pObject is the ColorPicker form itself, so a handler can cast
      /// it back and call GetColor.
      /// </summary>
      public delegate void ColorChangedHandler(object pObject);
   }
}
