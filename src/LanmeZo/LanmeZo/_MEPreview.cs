/*
 * The live material preview's missing half: the constructor makes the renderer's preview in this
 * control's window, Change hands it the material (again) and redraws, GetThumbnail keeps the
 * preview's image as thumbnail data for the launcher to store with the material, and the context
 * menu shows the geometry, the engine and the preview scale (asked with _MEPreviewScale).
 * Native holds the renderer calls the designer file makes.
 */
namespace LanmeZo
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class _MEPreview
    {
        public unsafe _MEPreview()
        {
            bool constructed = false;
            try
            {
                this.InitializeComponent();
                this.m_PreviewScale = 1f;
                this.m_ToMeters = 1f;
                this.m_pPreview = Module1.MaterialPreviewCreate((CMaterialPreview*)Module1.@new((uint)sizeof(CMaterialPreview)));
                Module1.MaterialPreviewSetWindow(this.m_pPreview, (HWND__*)this.Handle);
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        // The preview shows the material; bChange != 0 when the material itself (not only one of its
        // values) changed, e.g. another node or a new geometry.
        public unsafe void Change(CArMaterial* pMaterial, int bChange)
        {
            if (pMaterial == null) return;
            // A node of a material shows as part of the whole material.
            while (Module1.MaterialNodeParent(pMaterial) != null) pMaterial = Module1.MaterialNodeParent(pMaterial);
            if (bChange != 0)
            {
                this.m_bIgnore = 1;
                this.m_PreviewGeometry = pMaterial->PreviewGeometry;
                this.m_PreviewScale = pMaterial->PreviewScale;
                this.m_bIgnore = 0;
            }
            Module1.MaterialPreviewSetMode(this.m_pPreview, this.m_PreviewGeometry);
            Module1.MaterialPreviewSetMaterial(this.m_pPreview, pMaterial);
            Module1.MaterialPreviewRender(this.m_pPreview);
        }

        public unsafe void GetThumbnail()
        {
            if (this.m_pThumbnail != null) Native.Delete(this.m_pThumbnail);
            int length;
            this.m_pThumbnail = Module1.MaterialPreviewThumbnail(this.m_pPreview, &length);
            this.m_ThumbnailLength = length;
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            this.m_bIgnore = 1;
            this.sphereToolStripMenuItem.Checked = this.m_PreviewGeometry == 0;
            this.cubeToolStripMenuItem.Checked = this.m_PreviewGeometry == 1;
            this.slabToolStripMenuItem.Checked = this.m_PreviewGeometry == 2;
            this.pathTracerToolStripMenuItem.Checked = this.m_PreviewEngine != 0;
            this.m_bIgnore = 0;
        }

        private void previewScaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (_MEPreviewScale dlg = new _MEPreviewScale())
            {
                // The scale is shown in the document's units.
                decimal v = (decimal)(this.m_PreviewScale / (this.m_ToMeters != 0f ? this.m_ToMeters : 1f));
                dlg.previewScale.Value = Math.Max(dlg.previewScale.Minimum, Math.Min(dlg.previewScale.Maximum, v));
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                this.m_PreviewScale = (float)dlg.previewScale.Value * (this.m_ToMeters != 0f ? this.m_ToMeters : 1f);
            }
            this.raise_PreviewGeometryChanged(this);
        }
    }

    // The renderer calls of the preview.
    internal static unsafe class Native
    {
        public static void DeleteMaterialPreview(CMaterialPreview* p, uint flags)
        {
            Module1.DestroyMaterialPreview(p, flags);
        }

        public static void Delete(void* p)
        {
            Module1.delete(p);
        }

        public static void StartPreview(CMaterialPreview* p)
        {
            Module1.MaterialPreviewRender(p);
        }

        public static void StopPreview(CMaterialPreview* p)
        {
            Module1.MaterialPreviewStop(p);
        }
    }
}

namespace LanmeZo
{
    using System;
    using System.Windows.Forms;

    // What the material editors share: starting on the material (name, colour control over its
    // placeholder, preview), and writing a colour, a value or the preview geometry back to it.
    internal static unsafe class MaterialEditor
    {
        public static ColorControl Start(CArMaterial* m, _MEPreview preview, float toMeters, TextBox name, Control colorHolder, ColorControl.ColorChangedHandler changed)
        {
            name.Text = Module1.MaterialGetName(m);
            ColorControl cc = null;
            if (colorHolder != null)
            {
                cc = ColorControl.Over(colorHolder, changed);
                float* c = stackalloc float[3];
                Module1.MaterialGetColor(m, c);
                cc.SetColor(c, false);
            }
            preview.m_ToMeters = toMeters;
            preview.Change(m, 1);
            preview.Start();
            return cc;
        }

        public static void ColorChanged(CArMaterial* m, ColorControl cc, _MEPreview preview)
        {
            float* c = stackalloc float[3];
            cc.GetColor(c);
            Module1.MaterialSetColor(m, c);
            preview.Change(m, 0);
        }

        public static void GeometryChanged(CArMaterial* m, _MEPreview preview)
        {
            m->PreviewGeometry = preview.m_PreviewGeometry;
            m->PreviewScale = preview.m_PreviewScale;
            preview.Change(m, 1);
        }

        // A value box changed: the material takes its value, its slider follows (slider = (value -
        // offset) * scale), the preview shows it.
        public static void Value(CArMaterial* m, string key, NumericUpDown box, TrackBar slider, _MEPreview preview, double scale = 100.0, double offset = 0.0)
        {
            Module1.MaterialSetFloat(m, key, (float)box.Value);
            if (slider != null) SetSlider(slider, ((double)box.Value - offset) * scale);
            preview.Change(m, 0);
        }

        // Shows a material value in its box and slider.
        public static void Show(CArMaterial* m, string key, float def, NumericUpDown box, TrackBar slider, double scale = 100.0, double offset = 0.0)
        {
            decimal v = (decimal)Module1.MaterialGetFloat(m, key, def);
            box.Value = Math.Max(box.Minimum, Math.Min(box.Maximum, v));
            if (slider != null) SetSlider(slider, ((double)box.Value - offset) * scale);
        }

        public static void SetSlider(TrackBar slider, double v)
        {
            slider.Value = Math.Max(slider.Minimum, Math.Min(slider.Maximum, (int)Math.Round(v)));
        }
    }
}
