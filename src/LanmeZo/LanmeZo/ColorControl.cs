/*
 * Keeps one native RGB colour and shows it on three bars, a swatch and three number boxes ranging
 * 0 to 255. Dragging a bar or typing a value edits the native colour, then Changed repaints and
 * raises ColorChanged. SetColor sets the colour from outside. While code writes the boxes,
 * m_bIgnore is 1 so their handlers skip the edit.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using MitaLia;

namespace LanmeZo
{
	public partial class ColorControl : UserControl
	{
		public delegate void ColorChangedHandler(object pObject);

		// The native colour state, then the three bars and the swatch over their placeholders.
		public unsafe ColorControl()
		{
			bool constructed = false;
			try
			{
				this.InitializeComponent();
				// Allocated with Module1.@new at the size of CColorPickerNative; Dispose frees it
				// with Module1.delete.
				this.m_pNative = Module1.ColorPickerNativeCreate((CColorPickerNative*)Module1.@new((uint)sizeof(CColorPickerNative)));
				// The bars share the native state and the drag handler. They differ in holder and
				// in the index 0, 1, 2, the order the boxes use for red, green and blue.
				this.m_pRedBar = Module1.ColorPickerBar(this.redHolder, 0, 0, this.m_pNative, this.Bar_MouseMove);
				this.m_pGreenBar = Module1.ColorPickerBar(this.greenHolder, 0, 1, this.m_pNative, this.Bar_MouseMove);
				this.m_pBlueBar = Module1.ColorPickerBar(this.blueHolder, 0, 2, this.m_pNative, this.Bar_MouseMove);
				this.m_pNewColor = Module1.ColorPickerPart(new MitaLia.ColorSwatch(), this.newColorHolder);
				constructed = true;
			}
			finally
			{
				// A throw in any step disposes the half-built control before the exception leaves.
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		// A colour control in place of a placeholder of an editor.
		public static ColorControl Over(Control holder, ColorChangedHandler changed)
		{
			ColorControl c = new ColorControl();
			c.Location = holder.Location;
			c.Size = holder.Size;
			c.ColorChanged += changed;
			holder.Parent.Controls.Add(c);
			c.BringToFront();
			return c;
		}

		private void ColorControl_Load(object sender, System.EventArgs e)
		{
		}

		private void ColorControl_Enter(object sender, System.EventArgs e)
		{
			// Localization runs on the first Enter only.
			if(!(this.bLocalized))
			{
				WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
				this.bLocalized = true;
			}
		}

		private unsafe void SetRGBControls()
		{
			m_bIgnore = 1;

			float* fRGB = Module1.ColorPickerNativeColor(m_pNative);

			// Components from 0 to 1 scale to 0 to 255 with rounding, so 0.5 gives 128; a result
			// above 255 would make the Value setter throw.
			this.redEdit.Value = (int)(*(fRGB  + 0)*255.0 + 0.5);
			this.greenEdit.Value = (int)(*(fRGB + 1)*255.0 + 0.5);
			this.blueEdit.Value = (int)(*(fRGB + 2)*255.0 + 0.5);
			
			m_bIgnore = 0;
		}

		public virtual unsafe void SetColor(float* pCol,
			[MarshalAs(UnmanagedType.U1)] bool raiseEvent)
		{
			Module1.ColorPickerNativeApplyColor(m_pNative, pCol);

			// The swatch takes the native colour after it is applied, while the boxes below take
			// pCol as given.
			System.Drawing.Color c = System.Drawing.Color.FromArgb(255,
										(int)(0.5+(*(Module1.ColorPickerNativeColor(m_pNative) + (0))*255.0)),
										(int)(0.5+(*(Module1.ColorPickerNativeColor(m_pNative) + (1))*255.0)),
										(int)(0.5+(*(Module1.ColorPickerNativeColor(m_pNative) + (2))*255.0)));
			m_pNewColor.m_Col = c;
			m_pNewColor.Invalidate();

			m_pRedBar.Invalidate();
			m_pGreenBar.Invalidate();
			m_pBlueBar.Invalidate();

			m_bIgnore = 1;
			redEdit.Value = (int)(*(pCol + 0)*255.0 + 0.5);
			greenEdit.Value = (int)(*(pCol + 1)*255.0 + 0.5);
			blueEdit.Value = (int)(*(pCol + 2)*255.0 + 0.5);
			m_bIgnore = 0;
			
			// With raiseEvent false the colour is set without telling listeners.
			if(raiseEvent)
				raise_ColorChanged(this);
		}

		// A component typed in: the colour takes it, shows it and tells the editor.
		private unsafe void ComponentChanged(int index, NumericUpDown edit)
		{
			if (m_bIgnore != 0) return;
			// The box value is scaled back to 0 to 1, so 128 gives about 0.502.
			Module1.ColorPickerEdit(m_pNative->GetRGB(), index, (float)edit.Value / 255f);
			this.Changed();
		}

		private void redEdit_ValueChanged(object sender, EventArgs e) { this.ComponentChanged(0, this.redEdit); }
		private void greenEdit_ValueChanged(object sender, EventArgs e) { this.ComponentChanged(1, this.greenEdit); }
		private void blueEdit_ValueChanged(object sender, EventArgs e) { this.ComponentChanged(2, this.blueEdit); }

		private unsafe void Bar_MouseMove(object sender, MouseEventArgs e)
		{
			// Only a left-button drag edits the colour.
			if (e.Button != MouseButtons.Left) return;
			float* c = m_pNative->GetRGB();
			((MitaLia.ColorBar)sender).MouseIn(e.X, e.Y, c);
			Module1.ColorPickerEdit(c, 0, c[0]);
			// The boxes follow the bar without calling back into ComponentChanged.
			this.SetRGBControls();
			this.Changed();
		}

		private unsafe void Changed()
		{
			m_pNewColor.m_Col = Module1.ColorOf(m_pNative->GetRGB());
			m_pNewColor.Invalidate();
			m_pRedBar.Invalidate();
			m_pGreenBar.Invalidate();
			m_pBlueBar.Invalidate();
			// Raised last, so a listener calling GetColor reads the colour just repainted.
			raise_ColorChanged(this);
		}
	}
}
