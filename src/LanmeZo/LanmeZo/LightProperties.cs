/*
 * Binds the dialog's controls to a block of native light data reached through m_pLightsDlg,
 * reading and writing fields at fixed byte offsets from that pointer. Init copies every field into
 * the controls while m_bIgnore is set, so the change handlers stay silent. After that, each
 * handler writes its control's value back to the same offset as soon as it changes. The int at 648
 * selects watts or lumens and the int at 660 selects a reduced layout; together they decide how
 * the float brightness at 644 is shown and stored. OK and Cancel only set DialogResult and close,
 * because every edit has already been written.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace LanmeZo
{
    public unsafe partial class LightProperties : Form
    {
        public LightProperties()
        {
            InitializeComponent();
        }
        /// <summary>
        /// While nonzero, every change handler returns at once, so programmatic control updates in
        /// Init and BrightnessUnits_SelectedIndexChanged are not written back.
        /// </summary>
        public int m_bIgnore;
        public int m_IdSelected;
        /// <summary>
        /// Must be set before Init or any handler runs, because every field is addressed as a byte
        /// offset from it.
        /// </summary>
        public unsafe CLightsDlg *m_pLightsDlg;
        
        /// <summary>
        /// Init also runs from Distribution_SelectedIndexChanged, so each call reloads every
        /// control from the native data.
        /// </summary>
        public void Init( )
        {
            m_bIgnore = 1;

            // Offset 120 holds a null-terminated UTF-16 string; a zero first character gives an
            // empty name.
            if (*(ushort*)(((nint)m_pLightsDlg) + 120) != 0)
            {
                NameEdit.Text = new string((char*)(((nint)m_pLightsDlg) + 120));
            }
            else
            {
                NameEdit.Text = "";
            }

            OnCheck.Checked = *(int*)(((nint)m_pLightsDlg) + 652) != 0;
            VisCheck.Checked = *(int*)(((nint)m_pLightsDlg) + 656) != 0;
            bool allOptions = true;
            // A nonzero flag at 660 hides the pattern, colour, units and visibility controls,
            // leaving name, On and brightness.
            if (*(int*)(((nint)m_pLightsDlg) + 660) != 0)
                allOptions = false;
            BrightnessUnits.Visible = allOptions;
            BeamAngleLabel.Visible = allOptions;
            BeamAngle.Visible = allOptions;
            FromFileCheck.Visible = allOptions;
            Color.Visible = allOptions;
            Browse.Visible = allOptions;
            Distribution.Visible = allOptions;
            DistributionGroup.Visible = allOptions;
            VisCheck.Visible = allOptions;

            if (*(int*)(((nint)m_pLightsDlg) + 660) == 0)
            {
                // In watts mode the stored value is divided by 17 for display, so a stored 1700
                // shows as 100.00.
                if (*(int*)(((nint)m_pLightsDlg) + 648) != 0)
                    BrightnessEdit.Value = new decimal( (float)(*(float*)(((nint)m_pLightsDlg) + 644) / 17.0f) );
                else
                    BrightnessEdit.Value = new decimal(*(float*)(((nint)m_pLightsDlg) + 644));
                BrightnessEdit.Increment = new decimal(10.0f);
                BrightnessEdit.DecimalPlaces = 2;
            }
            else
            {
                // In the reduced layout the stored value is shown unconverted, with a 0.1 step and
                // three decimals.
                BrightnessEdit.Value = new decimal(*(float*)(((nint)m_pLightsDlg) + 644));
                BrightnessEdit.Increment = new decimal(0.1f);
                BrightnessEdit.DecimalPlaces = 3;
            }
            if (*(int*)(((nint)m_pLightsDlg) + 648) != 0)
                BrightnessUnits.SelectedIndex = 0;
            else
                BrightnessUnits.SelectedIndex = 1;
            SetColor();

            // The stored index maps straight to the combo order: 0 All Directions, 1 Spot, 2
            // Single Sided, 3 From File. Beam angle applies only to Spot.
            Distribution.SelectedIndex = *(int*)(((nint)m_pLightsDlg)+664);
            FromFileCheck.Enabled = *(int*)(((nint)m_pLightsDlg)+664) == 3;
            FileName.Text = Module1.HostOf(m_pLightsDlg).FindLight(m_IdSelected)?.IesFile ?? "";
            BeamAngleLabel.Enabled = Distribution.SelectedIndex == 1;
            BeamAngle.Enabled = Distribution.SelectedIndex == 1;
            Aim.Enabled = Distribution.SelectedIndex != 0;

            ObjectColor.Checked = *(int *)(((nint)m_pLightsDlg)+668) == 1;

            float angle;
            // The clamp keeps the value within BeamAngle's Maximum of 170, since NumericUpDown
            // throws when Value exceeds it.
            if (*(float*)(((nint)m_pLightsDlg) + 676) > 170)
                angle = 170;
            else
                angle = *(float*)(((nint)m_pLightsDlg) + 676);
            BeamAngle.Value = new decimal(angle);

            m_bIgnore = 0;
        }
        public void SetColor()
        {
            // The floats at 632, 636 and 640 are red, green and blue in 0..1, scaled by 255 and
            // truncated, so 0.5 becomes 127. A channel outside 0..1 makes FromArgb throw.
            Color clr = System.Drawing.Color.FromArgb(255, (int)(*(float*)(((nint)m_pLightsDlg) + 632) * 255.0),
                (int)(*(float*)(((nint)m_pLightsDlg) + 636) * 255.0),
                (int)(*(float*)(((nint)m_pLightsDlg) + 640) * 255.0));
            Color.BackColor = clr;
        }
        private void OK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();            
        }

        /// <summary>
        /// The displayed value is converted back before it is stored: in watts mode a shown 100 is
        /// stored as 1700.
        /// </summary>
        private void BrightnessEdit_ValueChanged(object sender, EventArgs e)
        {
            if (m_bIgnore != 0)
                return;
            *(float*)(((nint)m_pLightsDlg) + 644) = Decimal.ToSingle(BrightnessEdit.Value);

            if (*(int*)(((nint)m_pLightsDlg) + 660) == 0)
            {
                if (*(int*)(((nint)m_pLightsDlg) + 648) != 0)
                {
                    *(float*)(((nint)m_pLightsDlg) + 644) *= 17.0f;
                }
            }
        }

        private void BeamAngle_ValueChanged(object sender, EventArgs e)
        {
            if (m_bIgnore != 0)
                return;
            *(float*)(((nint)m_pLightsDlg) + 676) = Decimal.ToSingle(BeamAngle.Value);
        }

        private void Aim_Click(object sender, EventArgs e)
        {
            Module1.HostOf(m_pLightsDlg).AimLights(new int[] { m_IdSelected });
        }

        /// <summary>
        /// The colour picker on the RGB floats at 632; they change only when it returns OK.
        /// </summary>
        private void Color_Click(object sender, EventArgs e)
        {
            if (Module1.PickColor((float*)(((nint)m_pLightsDlg) + 632), this))
                SetColor();
        }

        /// <summary>
        /// The name goes back to offset 120 as a null-terminated UTF-16 string of at most 255
        /// characters.
        /// </summary>
        private void NameEdit_Leave(object sender, EventArgs e)
        {
            if (m_bIgnore != 0)
                return;
            Module1.CopyChars(NameEdit.Text, (char*)(((nint)m_pLightsDlg) + 120), 256);
        }

        /// <summary>
        /// Init reloads the controls so the enabled state of FromFileCheck, BeamAngle and Aim
        /// follows the new pattern. Because Init sets m_bIgnore, setting SelectedIndex there does
        /// not re-enter this handler.
        /// </summary>
        private void Distribution_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bIgnore != 0)
                return;
            *(int*)(((nint)m_pLightsDlg) + 664) = Distribution.SelectedIndex;
            Init();
        }

        /// <summary>
        /// Only the unit flag changes here. The stored brightness stays the same and is redisplayed
        /// in the new unit, so a stored 1700 shows as 100 in watts and 1700 in lumens.
        /// </summary>
        private void BrightnessUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bIgnore != 0)
                return;
            *(int*)(((nint)m_pLightsDlg) + 648) = BrightnessUnits.SelectedIndex == 0 ? 1 : 0;           
            m_bIgnore = 1;
            if (*(int*)(((nint)m_pLightsDlg) + 648) != 0 && *(int*)(((nint)m_pLightsDlg) + 660) == 0)
                BrightnessEdit.Value = new decimal(*(float*)(((nint)m_pLightsDlg) + 644) / 17.0f);
            else
                BrightnessEdit.Value = new decimal(*(float*)(((nint)m_pLightsDlg) + 644));
            m_bIgnore = 0;
        }

        /// <summary>
        /// Each checkbox handler stores 1 or 0 into its own int field.
        /// </summary>
        private void OnCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bIgnore != 0)
                return;
            *(int*)(((nint)m_pLightsDlg) + 652) = OnCheck.Checked ? 1 : 0;
        }

        private void VisCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bIgnore != 0)
                return;
            *(int*)(((nint)m_pLightsDlg) + 656) = VisCheck.Checked ? 1 : 0;
        }

        private void ObjectColor_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bIgnore != 0)
                return;
            *(int*)(((nint)m_pLightsDlg) + 668) = ObjectColor.Checked ? 1 : 0;
        }
    }
}
