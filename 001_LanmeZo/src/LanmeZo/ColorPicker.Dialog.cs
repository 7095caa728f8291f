/*
 * The colour pickers that work on a native CColorPickerDlg (the UserControl its dialog hosts, and
 * the same layout as a Form): SetDialog hands them the dialog, whose colour state the bars and
 * boxes show and change. The bars are LanmeZo.ColorBar over the placeholder buttons; they paint
 * from the dialog's colour and write into it (ColorBar.MouseIn). A typed component updates the
 * other colour model, the swatch and the bars, and the dialog hears of the change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MitaLia;

namespace LanmeZo
{
    public partial class ColorPicker
    {
        public unsafe void SetDialog(CColorPickerDlg* dlg)
        {
            this.m_pColorPickerDlg = dlg;
            this.m_pRedBar = ColorDlgBars.Bar(this.redHolder, 0, 0, dlg, this.RedBar_MouseMove);
            this.m_pGreenBar = ColorDlgBars.Bar(this.greenHolder, 0, 1, dlg, this.GreenBar_MouseMove);
            this.m_pBlueBar = ColorDlgBars.Bar(this.blueHolder, 0, 2, dlg, this.BlueBar_MouseMove);
            this.m_pHueBar = ColorDlgBars.Bar(this.HueHolder, 1, 0, dlg, this.HueBar_MouseMove);
            this.m_pSaturationBar = ColorDlgBars.Bar(this.SaturationHolder, 1, 1, dlg, this.SaturationBar_MouseMove);
            this.m_pValueBar = ColorDlgBars.Bar(this.ValueHolder, 1, 2, dlg, this.ValueBar_MouseMove);
            this.m_pStaticHueBar = ColorDlgBars.Bar(this.StaticHueHolder, 2, 0, dlg, this.StaticHueBar_MouseMove);
            this.m_pPaletteBar = ColorDlgBars.Bar(this.PaletteHolder, 3, 0, dlg, this.PaletteBar_MouseMove);
            this.m_pOldColor = ColorDlgBars.Swatch(this.oldColorHolder, CColorPickerNative.ToColor(dlg->m_Original));
            this.m_pNewColor = ColorDlgBars.Swatch(this.newColorHolder, CColorPickerNative.ToColor(dlg->m_Red));
            this.SetRGBControls(dlg->m_Red);
            this.SetHSVControls(dlg->m_HSV);
        }

        private unsafe void Changed(bool fromRGB)
        {
            CColorPickerDlg* dlg = this.m_pColorPickerDlg;
            if (fromRGB)
            {
                CColorPickerNative.RGBToHSV(dlg->m_Red, dlg->m_HSV);
                this.SetHSVControls(dlg->m_HSV);
            }
            else
            {
                CColorPickerNative.HSVToRGB(dlg->m_HSV, dlg->m_Red);
                this.SetRGBControls(dlg->m_Red);
            }
            ColorDlgBars.Show(this, this.m_pNewColor, dlg);
            Module1.axi(dlg, dlg->m_Red);
        }

        private unsafe void redEdit_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_Ignore != 0) return;
            this.m_pColorPickerDlg->m_fRedComp = (float)this.redEdit.Value / 255f;
            this.Changed(true);
        }

        private unsafe void greenEdit_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_Ignore != 0) return;
            this.m_pColorPickerDlg->m_fGreenComp = (float)this.greenEdit.Value / 255f;
            this.Changed(true);
        }

        private unsafe void blueEdit_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_Ignore != 0) return;
            this.m_pColorPickerDlg->m_fBlueComp = (float)this.blueEdit.Value / 255f;
            this.Changed(true);
        }

        private unsafe void HueEdit_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_Ignore != 0) return;
            this.m_pColorPickerDlg->m_fHue = (float)this.HueEdit.Value;
            this.Changed(false);
        }

        private unsafe void SaturationEdit_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_Ignore != 0) return;
            this.m_pColorPickerDlg->m_fSaturation = (float)this.SaturationEdit.Value / 100f;
            this.Changed(false);
        }

        private unsafe void ValueEdit_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_Ignore != 0) return;
            this.m_pColorPickerDlg->m_fValue = (float)this.ValueEdit.Value / 100f;
            this.Changed(false);
        }
    }

    public partial class ColorPickerForm
    {
        // The form's own buttons and boxes; OK keeps the colour picked in m_pCol.
        private void Wire()
        {
            this.OK.Click += (s, e) => { unsafe { for (int i = 0; i < 3; i++) m_pCol[i] = m_pColorPickerDlg->m_Red[i]; } this.DialogResult = DialogResult.OK; this.Close(); };
            this.Cancel.Click += (s, e) => { this.DialogResult = DialogResult.Cancel; this.Close(); };
            this.redEdit.ValueChanged += (s, e) => this.Edit(0, (float)this.redEdit.Value / 255f);
            this.greenEdit.ValueChanged += (s, e) => this.Edit(1, (float)this.greenEdit.Value / 255f);
            this.blueEdit.ValueChanged += (s, e) => this.Edit(2, (float)this.blueEdit.Value / 255f);
            this.HueEdit.ValueChanged += (s, e) => this.Edit(3, (float)this.HueEdit.Value);
            this.SaturationEdit.ValueChanged += (s, e) => this.Edit(4, (float)this.SaturationEdit.Value / 100f);
            this.ValueEdit.ValueChanged += (s, e) => this.Edit(5, (float)this.ValueEdit.Value / 100f);
        }

        // The dialog whose colour the form picks; it starts from that colour (also kept in m_pOldCol).
        public unsafe void SetDialog(CColorPickerDlg* dlg)
        {
            this.m_pColorPickerDlg = dlg;
            for (int i = 0; i < 3; i++) { this.m_pOldCol[i] = dlg->m_Original[i]; this.m_pCol[i] = dlg->m_Red[i]; }
            MouseEventHandler mouse = this.Bar_MouseMove;
            this.m_pRedBar = ColorDlgBars.Bar(this.redHolder, 0, 0, dlg, mouse);
            this.m_pGreenBar = ColorDlgBars.Bar(this.greenHolder, 0, 1, dlg, mouse);
            this.m_pBlueBar = ColorDlgBars.Bar(this.blueHolder, 0, 2, dlg, mouse);
            this.m_pHueBar = ColorDlgBars.Bar(this.HueHolder, 1, 0, dlg, mouse);
            this.m_pSaturationBar = ColorDlgBars.Bar(this.SaturationHolder, 1, 1, dlg, mouse);
            this.m_pValueBar = ColorDlgBars.Bar(this.ValueHolder, 1, 2, dlg, mouse);
            this.m_pStaticHueBar = ColorDlgBars.Bar(this.StaticHueHolder, 2, 0, dlg, mouse);
            this.m_pPaletteBar = ColorDlgBars.Bar(this.PaletteHolder, 3, 0, dlg, mouse);
            this.m_pOldColor = ColorDlgBars.Swatch(this.oldColorHolder, CColorPickerNative.ToColor(dlg->m_Original));
            this.m_pNewColor = ColorDlgBars.Swatch(this.newColorHolder, CColorPickerNative.ToColor(dlg->m_Red));
            this.ShowBoxes();
        }

        private unsafe void ShowBoxes()
        {
            CColorPickerDlg* dlg = this.m_pColorPickerDlg;
            this.m_bIgnore = 1;
            this.redEdit.Value = (int)(dlg->m_fRedComp * 255.0 + 0.5);
            this.greenEdit.Value = (int)(dlg->m_fGreenComp * 255.0 + 0.5);
            this.blueEdit.Value = (int)(dlg->m_fBlueComp * 255.0 + 0.5);
            this.HueEdit.Value = Math.Max(0, Math.Min(359, (int)(dlg->m_fHue + 0.5)));
            this.SaturationEdit.Value = (int)(dlg->m_fSaturation * 100.0 + 0.5);
            this.ValueEdit.Value = (int)(dlg->m_fValue * 100.0 + 0.5);
            this.m_bIgnore = 0;
        }

        // Component 0..2 of RGB or 3..5 of HSV.
        private unsafe void Edit(int index, float value)
        {
            CColorPickerDlg* dlg = this.m_pColorPickerDlg;
            if (this.m_bIgnore != 0 || dlg == null) return;
            if (index < 3)
            {
                dlg->m_Red[index] = value;
                CColorPickerNative.RGBToHSV(dlg->m_Red, dlg->m_HSV);
            }
            else
            {
                dlg->m_HSV[index - 3] = value;
                CColorPickerNative.HSVToRGB(dlg->m_HSV, dlg->m_Red);
            }
            this.ShowBoxes();
            ColorDlgBars.Show(this, this.m_pNewColor, dlg);
        }

        private unsafe void Bar_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            ColorBar bar = (ColorBar)sender;
            CColorPickerDlg* dlg = this.m_pColorPickerDlg;
            bar.MouseIn(e.X, e.Y);
            if (bar.m_Type == 0) CColorPickerNative.RGBToHSV(dlg->m_Red, dlg->m_HSV);
            else CColorPickerNative.HSVToRGB(dlg->m_HSV, dlg->m_Red);
            this.ShowBoxes();
            ColorDlgBars.Show(this, this.m_pNewColor, dlg);
        }
    }

    internal static unsafe class ColorDlgBars
    {
        public static ColorBar Bar(Control holder, int type, int index, CColorPickerDlg* dlg, MouseEventHandler mouse)
        {
            ColorBar bar = new ColorBar();
            bar.m_Type = type;
            bar.m_Index = index;
            bar.m_pDlg = dlg;
            ColorBars.Place(bar, holder);
            bar.Paint += (s, e) => CColorPickerNative.PaintBar(e.Graphics, bar.ClientRectangle, bar.m_Type, bar.m_Index, bar.m_pDlg->m_Red, bar.m_pDlg->m_HSV);
            bar.MouseDown += mouse;
            bar.MouseMove += mouse;
            return bar;
        }

        public static ColorSwatch Swatch(Control holder, Color color)
        {
            ColorSwatch swatch = new ColorSwatch();
            swatch.m_Col = color;
            ColorBars.Place(swatch, holder);
            return swatch;
        }

        // The new colour in the swatch, and every bar drawn again.
        public static void Show(Control picker, ColorSwatch swatch, CColorPickerDlg* dlg)
        {
            swatch.m_Col = CColorPickerNative.ToColor(dlg->m_Red);
            foreach (Control c in picker.Controls) if (c is ColorBar || c is ColorSwatch) c.Invalidate();
        }
    }
}
