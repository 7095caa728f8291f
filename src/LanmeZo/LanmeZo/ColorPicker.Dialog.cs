/*
 * The colour picker that a native CColorPickerDlg hosts: SetDialog hands it the dialog, whose
 * colour the bars and boxes show and change (Module1's colour-picker helpers). A typed component
 * updates the other colour model, the swatch and the bars, and the dialog hears of the change.
 */
using System;

namespace LanmeZo
{
    public partial class ColorPicker
    {
        public unsafe void SetDialog(CColorPickerDlg* dlg)
        {
            this.m_pColorPickerDlg = dlg;
            this.m_pRedBar = Module1.ColorPickerBar(this.redHolder, 0, 0, dlg, this.RedBar_MouseMove);
            this.m_pGreenBar = Module1.ColorPickerBar(this.greenHolder, 0, 1, dlg, this.GreenBar_MouseMove);
            this.m_pBlueBar = Module1.ColorPickerBar(this.blueHolder, 0, 2, dlg, this.BlueBar_MouseMove);
            this.m_pHueBar = Module1.ColorPickerBar(this.HueHolder, 1, 0, dlg, this.HueBar_MouseMove);
            this.m_pSaturationBar = Module1.ColorPickerBar(this.SaturationHolder, 1, 1, dlg, this.SaturationBar_MouseMove);
            this.m_pValueBar = Module1.ColorPickerBar(this.ValueHolder, 1, 2, dlg, this.ValueBar_MouseMove);
            this.m_pStaticHueBar = Module1.ColorPickerBar(this.StaticHueHolder, 2, 0, dlg, this.StaticHueBar_MouseMove);
            this.m_pPaletteBar = Module1.ColorPickerBar(this.PaletteHolder, 3, 0, dlg, this.PaletteBar_MouseMove);
            this.m_pOldColor = Module1.ColorPickerPart(new ColorSwatch { m_Col = Module1.ColorOf(dlg->m_Original) }, this.oldColorHolder);
            this.m_pNewColor = Module1.ColorPickerPart(new ColorSwatch(), this.newColorHolder);
            this.Edit(0, dlg->m_fRedComp);
        }

        // A component typed in (0..2 RGB, 3..5 HSV): the colour takes it and shows it.
        private unsafe void Edit(int index, float value)
        {
            CColorPickerDlg* dlg = this.m_pColorPickerDlg;
            if (this.m_Ignore != 0) return;
            Module1.ColorPickerEdit(dlg->m_Red, index, value);
            this.SetRGBControls(dlg->m_Red);
            this.SetHSVControls(dlg->m_HSV);
            this.m_pNewColor.m_Col = Module1.ColorOf(dlg->m_Red);
            this.Invalidate(true);
            Module1.ColorPickerDlgOnColorChanged(dlg, dlg->m_Red);
        }

        private void redEdit_ValueChanged(object sender, EventArgs e) { this.Edit(0, (float)this.redEdit.Value / 255f); }
        private void greenEdit_ValueChanged(object sender, EventArgs e) { this.Edit(1, (float)this.greenEdit.Value / 255f); }
        private void blueEdit_ValueChanged(object sender, EventArgs e) { this.Edit(2, (float)this.blueEdit.Value / 255f); }
        private void HueEdit_ValueChanged(object sender, EventArgs e) { this.Edit(3, (float)this.HueEdit.Value); }
        private void SaturationEdit_ValueChanged(object sender, EventArgs e) { this.Edit(4, (float)this.SaturationEdit.Value / 100f); }
        private void ValueEdit_ValueChanged(object sender, EventArgs e) { this.Edit(5, (float)this.ValueEdit.Value / 100f); }
    }
}
