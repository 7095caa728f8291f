/*
 * A colour-picker dialog that keeps the current colour in a native object created in the
 * constructor and freed on dispose. Eight bars placed on holder buttons and two swatches display
 * it. Typing in the six numeric boxes, or left-dragging on a bar, goes through Edit, which passes
 * the component to that colour, rewrites the boxes and repaints everything. m_bIgnore stops the
 * boxes' own ValueChanged events from re-entering Edit while code rewrites them. SetColor(float*)
 * loads an outside colour and also copies it into the old swatch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;
using MitaLia;
using WinFormsLocalizer;

namespace LanmeZo
{
	public partial class ColorPicker1 : Form
	{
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
		/// <summary>
		/// Shared by every bar and owned by this form: created in the constructor and deleted in
		/// ReleaseResources.
		/// </summary>
		unsafe CColorPickerNative* m_pNative;
		MitaLia.ColorBar m_pRedBar;
		MitaLia.ColorBar m_pGreenBar;
		MitaLia.ColorBar m_pBlueBar;
		MitaLia.ColorBar m_pHueBar;
		MitaLia.ColorBar m_pSaturationBar;
		MitaLia.ColorBar m_pValueBar;
		MitaLia.ColorBar m_pStaticHueBar;
		MitaLia.ColorBar m_pPaletteBar;
		MitaLia.ColorSwatch m_pOldColor;
		MitaLia.ColorSwatch m_pNewColor;
		/// <summary>
		/// Nonzero while code writes the boxes, so Edit ignores the resulting events. It also makes
		/// SetColor() copy the new colour into the old swatch.
		/// </summary>
		int m_bIgnore;

		public delegate void ColorChangedHandler(object pObject);
		public ColorChangedHandler m_ColorChanged;
		public event ColorChangedHandler ColorChanged
		{
			add
			{
				m_ColorChanged = (ColorChangedHandler)Delegate.Combine(m_ColorChanged, value);
				return;
			}
			remove
			{
				m_ColorChanged = (ColorChangedHandler)Delegate.Remove(m_ColorChanged, value);
				return;
			}
		}

		public unsafe ColorPicker1()
		{
			// If any step throws, the finally block disposes the form through the base class
			// before the exception propagates.
			bool constructed = false;
			try
			{
				InitializeComponent();
				m_pNative = Module1.ColorPickerNativeCreate((CColorPickerNative*)Module1.@new((uint)sizeof(CColorPickerNative)));
				// Each bar receives its holder, a group number (0 to 3), a component within the
				// group, the shared native object and the common mouse handler.
				m_pRedBar = Module1.ColorPickerBar(redHolder, 0, 0, m_pNative, Bar_MouseMove);
				m_pGreenBar = Module1.ColorPickerBar(greenHolder, 0, 1, m_pNative, Bar_MouseMove);
				m_pBlueBar = Module1.ColorPickerBar(blueHolder, 0, 2, m_pNative, Bar_MouseMove);
				m_pHueBar = Module1.ColorPickerBar(HueHolder, 1, 0, m_pNative, Bar_MouseMove);
				m_pSaturationBar = Module1.ColorPickerBar(SaturationHolder, 1, 1, m_pNative, Bar_MouseMove);
				m_pValueBar = Module1.ColorPickerBar(ValueHolder, 1, 2, m_pNative, Bar_MouseMove);
				m_pStaticHueBar = Module1.ColorPickerBar(StaticHueHolder, 2, 0, m_pNative, Bar_MouseMove);
				m_pPaletteBar = Module1.ColorPickerBar(PaletteHolder, 3, 0, m_pNative, Bar_MouseMove);
				m_pOldColor = Module1.ColorPickerPart(new MitaLia.ColorSwatch(), oldColorHolder);
				m_pNewColor = Module1.ColorPickerPart(new MitaLia.ColorSwatch(), newColorHolder);
				constructed = true;
			}
			finally
			{
				if (!constructed)
					base.Dispose(true);
			}
		}

		void ReleaseResources()
		{
			if (components != null)
				components.Dispose();
			unsafe
			{
				Module1.delete(m_pNative);
				m_pNative = null;
			}
		}

		unsafe void SetRGBControls()
		{
			// Components go from 0..1 to 0..255 with rounding, so 0.5 becomes 0.5 × 255 + 0.5 =
			// 128.
			m_bIgnore = 1;
			float* pfRGB = m_pNative->GetRGB();
			redEdit.Value = (int)(pfRGB[0] * 255.0 + 0.5);
			greenEdit.Value = (int)(pfRGB[1] * 255.0 + 0.5);
			blueEdit.Value = (int)(pfRGB[2] * 255.0 + 0.5);
			m_bIgnore = 0;
		}

		unsafe void SetHSVControls()
		{
			m_bIgnore = 1;
			float* pfHSV = m_pNative->GetHSV();
			// The hue is capped because HueEdit's maximum is 359; 359.6 rounds to 360 and is cut
			// back to 359. Saturation and value scale from 0..1 to 0..100.
			HueEdit.Value = Math.Min(359, (int)(pfHSV[0] + 0.5));
			SaturationEdit.Value = (int)(pfHSV[1] * 100.0 + 0.5);
			ValueEdit.Value = (int)(pfHSV[2] * 100.0 + 0.5);
			m_bIgnore = 0;
		}

		// Shows the native colour in the new swatch and the bars, then tells the subscribers.
		public unsafe virtual void SetColor()
		{
			m_pNewColor.m_Col = Module1.ColorOf(m_pNative->GetRGB());
			// Only SetColor(float*) reaches this with m_bIgnore set, because Edit returns early
			// whenever it is nonzero. An outside colour therefore becomes the new "old" colour,
			// while user edits leave it alone.
			if (m_bIgnore != 0)
			{
				m_pOldColor.m_Col = m_pNewColor.m_Col;
				m_pOldColor.Invalidate();
			}
			m_pNewColor.Invalidate();
			m_pRedBar.Invalidate();
			m_pGreenBar.Invalidate();
			m_pBlueBar.Invalidate();
			m_pHueBar.Invalidate();
			m_pSaturationBar.Invalidate();
			m_pValueBar.Invalidate();
			m_pStaticHueBar.Invalidate();
			m_pPaletteBar.Invalidate();
			raise_ColorChanged(this);
		}

		// A component typed in (0..2 RGB, 3..5 HSV) or picked on a bar: the colour takes it.
		unsafe void Edit(int index, float value)
		{
			if (m_bIgnore != 0)
				return;
			// The boxes are rewritten from the native colour before the repaint, so all six boxes
			// agree with whichever component was changed.
			Module1.ColorPickerEdit(m_pNative->GetRGB(), index, value);
			SetRGBControls();
			SetHSVControls();
			SetColor();
		}

		/// <summary>
		/// RGB boxes are scaled from 0..255 and saturation and value from 0..100 down to 0..1,
		/// while the hue is passed unscaled.
		/// </summary>
		private void redEdit_ValueChanged(object sender, EventArgs e) { Edit(0, (float)redEdit.Value / 255f); }
		private void greenEdit_ValueChanged(object sender, EventArgs e) { Edit(1, (float)greenEdit.Value / 255f); }
		private void blueEdit_ValueChanged(object sender, EventArgs e) { Edit(2, (float)blueEdit.Value / 255f); }
		private void HueEdit_ValueChanged(object sender, EventArgs e) { Edit(3, (float)HueEdit.Value); }
		private void SaturationEdit_ValueChanged(object sender, EventArgs e) { Edit(4, (float)SaturationEdit.Value / 100f); }
		private void ValueEdit_ValueChanged(object sender, EventArgs e) { Edit(5, (float)ValueEdit.Value / 100f); }

		// A press or drag on a bar picks its component there (RGB bars RGB, the others HSV).
		private unsafe void Bar_MouseMove(object sender, MouseEventArgs e)
		{
			MitaLia.ColorBar bar = (MitaLia.ColorBar)sender;
			// i is 0 for bars of type 0 and 3 for all others. It offsets into the native buffer,
			// so a drag on the hue bar writes at slot 3 and then calls Edit(3, that value).
			int i = bar.m_Type == 0 ? 0 : 3;
			// Moves with no button or another button down do nothing.
			if (e.Button != MouseButtons.Left)
				return;
			bar.MouseIn(e.X, e.Y, m_pNative->GetRGB() + i);
			Edit(i, m_pNative->GetRGB()[i]);
		}

		[SpecialName()]
		public void raise_ColorChanged(object pObject)
		{
			// With no subscribers the event is simply skipped.
			if (m_ColorChanged != null)
				m_ColorChanged(pObject);
		}

		public unsafe virtual void SetColor(float* pRGB)
		{
			// The native colour is set first. m_bIgnore is then raised so SetColor() also updates
			// the old swatch, and the boxes are rewritten last.
			m_pNative->SetColor(pRGB);
			m_bIgnore = 1;
			SetColor();
			m_bIgnore = 0;
			SetRGBControls();
			SetHSVControls();
		}

		public unsafe virtual void GetColor(float* pRGB)
		{
			// Copies the current colour into the caller's buffer.
			m_pNative->GetColor(pRGB);
		}

		private void OK_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			Close();
		}

		private void Cancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Close();
		}

		private void ColorPicker_Load(object sender, EventArgs e)
		{
			// Localizes the form's texts once it loads.
			WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
		}

		protected override void Dispose(bool disposing)
		{
			// Only an explicit dispose frees the native colour; the finally block still disposes
			// the form if that release throws.
			if (disposing)
			{
				try
				{
					ReleaseResources();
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
		/// Layout comes from the resources. The RGB boxes are capped at 255 and hue at 359, while
		/// saturation and value keep NumericUpDown's default maximum of 100 unless the resources
		/// change it.
		/// </summary>
		void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorPicker1)); 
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
			(ValueEdit).BeginInit();
			(SaturationEdit).BeginInit();
			(HueEdit).BeginInit();
			(blueEdit).BeginInit();
			(greenEdit).BeginInit();
			(redEdit).BeginInit();
			this.SuspendLayout();
			// 
			// Cancel 
			// 
			resources.ApplyResources(this.Cancel, "Cancel"); 
			this.Cancel.Name = "Cancel"; 
			this.Cancel.UseVisualStyleBackColor = true; 
			this.Cancel.Click += new System.EventHandler(this.Cancel_Click); 
			// 
			// OK 
			// 
			resources.ApplyResources(this.OK, "OK"); 
			this.OK.Name = "OK"; 
			this.OK.UseVisualStyleBackColor = true; 
			this.OK.Click += new System.EventHandler(this.OK_Click); 
			// 
			// label5 
			// 
			resources.ApplyResources(this.label5, "label5"); 
			this.label5.Name = "label5"; 
			// 
			// label4 
			// 
			resources.ApplyResources(this.label4, "label4"); 
			this.label4.Name = "label4"; 
			// 
			// label3 
			// 
			resources.ApplyResources(this.label3, "label3"); 
			this.label3.Name = "label3"; 
			// 
			// label2 
			// 
			resources.ApplyResources(this.label2, "label2"); 
			this.label2.Name = "label2"; 
			// 
			// label1 
			// 
			resources.ApplyResources(this.label1, "label1"); 
			this.label1.Name = "label1"; 
			// 
			// G 
			// 
			resources.ApplyResources(this.G, "G"); 
			this.G.Name = "G"; 
			// 
			// ValueEdit 
			// 
			resources.ApplyResources(this.ValueEdit, "ValueEdit"); 
			this.ValueEdit.Name = "ValueEdit"; 
			this.ValueEdit.ValueChanged += new System.EventHandler(this.ValueEdit_ValueChanged); 
			// 
			// SaturationEdit 
			// 
			resources.ApplyResources(this.SaturationEdit, "SaturationEdit"); 
			this.SaturationEdit.Name = "SaturationEdit"; 
			this.SaturationEdit.ValueChanged += new System.EventHandler(this.SaturationEdit_ValueChanged); 
			// 
			// HueEdit 
			// 
			resources.ApplyResources(this.HueEdit, "HueEdit"); 
			this.HueEdit.Maximum = new decimal(System.Decimal.GetBits(new decimal(new int[] {359, 0, 0, 0}))); 
			this.HueEdit.Name = "HueEdit"; 
			this.HueEdit.ValueChanged += new System.EventHandler(this.HueEdit_ValueChanged); 
			// 
			// blueEdit 
			// 
			resources.ApplyResources(this.blueEdit, "blueEdit"); 
			this.blueEdit.Maximum = new decimal(System.Decimal.GetBits(new decimal(new int[] {255, 0, 0, 0}))); 
			this.blueEdit.Name = "blueEdit"; 
			this.blueEdit.ValueChanged += new System.EventHandler(this.blueEdit_ValueChanged); 
			// 
			// greenEdit 
			// 
			resources.ApplyResources(this.greenEdit, "greenEdit"); 
			this.greenEdit.Maximum = new decimal(System.Decimal.GetBits(new decimal(new int[] {255, 0, 0, 0}))); 
			this.greenEdit.Name = "greenEdit"; 
			this.greenEdit.ValueChanged += new System.EventHandler(this.greenEdit_ValueChanged); 
			// 
			// redEdit 
			// 
			resources.ApplyResources(this.redEdit, "redEdit"); 
			this.redEdit.Maximum = new decimal(System.Decimal.GetBits(new decimal(new int[] {255, 0, 0, 0}))); 
			this.redEdit.Name = "redEdit"; 
			this.redEdit.ValueChanged += new System.EventHandler(this.redEdit_ValueChanged); 
			// 
			// ValueHolder 
			// 
			resources.ApplyResources(this.ValueHolder, "ValueHolder"); 
			this.ValueHolder.Name = "ValueHolder"; 
			this.ValueHolder.UseVisualStyleBackColor = true; 
			// 
			// SaturationHolder 
			// 
			resources.ApplyResources(this.SaturationHolder, "SaturationHolder"); 
			this.SaturationHolder.Name = "SaturationHolder"; 
			this.SaturationHolder.UseVisualStyleBackColor = true; 
			// 
			// HueHolder 
			// 
			resources.ApplyResources(this.HueHolder, "HueHolder"); 
			this.HueHolder.Name = "HueHolder"; 
			this.HueHolder.UseVisualStyleBackColor = true; 
			// 
			// blueHolder 
			// 
			resources.ApplyResources(this.blueHolder, "blueHolder"); 
			this.blueHolder.Name = "blueHolder"; 
			this.blueHolder.UseVisualStyleBackColor = true; 
			// 
			// greenHolder 
			// 
			resources.ApplyResources(this.greenHolder, "greenHolder"); 
			this.greenHolder.Name = "greenHolder"; 
			this.greenHolder.UseVisualStyleBackColor = true; 
			// 
			// redHolder 
			// 
			resources.ApplyResources(this.redHolder, "redHolder"); 
			this.redHolder.Name = "redHolder"; 
			this.redHolder.UseVisualStyleBackColor = true; 
			// 
			// newColorHolder 
			// 
			resources.ApplyResources(this.newColorHolder, "newColorHolder"); 
			this.newColorHolder.Name = "newColorHolder"; 
			this.newColorHolder.UseVisualStyleBackColor = true; 
			// 
			// oldColorHolder 
			// 
			this.oldColorHolder.BackColor = System.Drawing.Color.Gray; 
			resources.ApplyResources(this.oldColorHolder, "oldColorHolder"); 
			this.oldColorHolder.ForeColor = System.Drawing.SystemColors.ControlText; 
			this.oldColorHolder.Name = "oldColorHolder"; 
			this.oldColorHolder.UseVisualStyleBackColor = true; 
			// 
			// StaticHueHolder 
			// 
			resources.ApplyResources(this.StaticHueHolder, "StaticHueHolder"); 
			this.StaticHueHolder.Name = "StaticHueHolder"; 
			this.StaticHueHolder.UseVisualStyleBackColor = true; 
			// 
			// PaletteHolder 
			// 
			resources.ApplyResources(this.PaletteHolder, "PaletteHolder"); 
			this.PaletteHolder.Name = "PaletteHolder"; 
			this.PaletteHolder.UseVisualStyleBackColor = true; 
			// 
			// ColorPicker1 
			// 
			resources.ApplyResources(this, "$this"); 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font; 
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
			this.Load += new System.EventHandler(this.ColorPicker_Load); 
			this.MaximizeBox = false; 
			this.MinimizeBox = false; 
			this.Name = "ColorPicker1"; 
			(ValueEdit).EndInit();
			(SaturationEdit).EndInit();
			(HueEdit).EndInit();
			(blueEdit).EndInit();
			(greenEdit).EndInit();
			(redEdit).EndInit();
			this.ResumeLayout(false); 
			this.PerformLayout(); 
		}
	}
}
