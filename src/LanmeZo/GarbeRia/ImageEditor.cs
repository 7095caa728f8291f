/*
 * The image editor's main window and its start: an ImageDisplay over a histogramControl, with
 * File > Open... (an image file, also given on the command line), Image Information... (InfoForm),
 * Exit, a Lighting menu with one "<channel> Color..." item per light channel of the image (picked
 * with MitaLia.ColorPicker) and Help > About. A file loads through the renderer's image library,
 * which reports through Module1.OnFileProgress into a ProgressForm2; its Cancel stops the load.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GarbeRia
{
    public unsafe class ImageEditor : Form
    {
        public ImageDisplay m_pDisplay;
        public histogramControl m_pHistogram;
        public CArNativeImageFile* m_pImage;
        public valbeLiaLocalizer m_pLocalizer;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileMenu, openMenu, infoMenu, exitMenu, lightingMenu, helpMenu, aboutMenu;
        private OpenFileDialog openFileDialog1;

        [STAThread]
        public static void Start(string[] args)
        {
            Application.EnableVisualStyles();
            ImageEditor editor = new ImageEditor(new valbeLiaLocalizer());
            if (args.Length > 0)
            {
                editor.Shown += (s, e) => editor.Open(args[0]);
            }
            Application.Run(editor);
        }

        public ImageEditor(valbeLiaLocalizer localizer)
        {
            m_pLocalizer = localizer;
            m_pDisplay = new ImageDisplay { Dock = DockStyle.Fill, BackColor = Color.DimGray };
            m_pHistogram = new histogramControl { Dock = DockStyle.Bottom, Height = 100, BackColor = Color.Black };
            openFileDialog1 = new OpenFileDialog { Filter = "Image Files|*.jpg;*.png;*.tif;*.bmp|All files (*.*)|*.*" };
            openMenu = new ToolStripMenuItem("&Open...", null, (s, e) => { if (openFileDialog1.ShowDialog(this) == DialogResult.OK) Open(openFileDialog1.FileName); });
            infoMenu = new ToolStripMenuItem("Image &Information...", null, (s, e) => ShowInfo()) { Enabled = false };
            exitMenu = new ToolStripMenuItem("E&xit", null, (s, e) => Close());
            fileMenu = new ToolStripMenuItem("&File", null, openMenu, infoMenu, new ToolStripSeparator(), exitMenu);
            lightingMenu = new ToolStripMenuItem("&Lighting") { Enabled = false };
            aboutMenu = new ToolStripMenuItem("&About...", null, (s, e) => { using (About about = new About()) about.ShowDialog(this); });
            helpMenu = new ToolStripMenuItem("&Help", null, aboutMenu);
            menuStrip1 = new MenuStrip();
            menuStrip1.Items.AddRange(new ToolStripItem[] { fileMenu, lightingMenu, helpMenu });
            Controls.Add(m_pDisplay);
            Controls.Add(m_pHistogram);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            ClientSize = new Size(640, 560);
            Text = "Image Editor";
        }

        /// <summary>
        /// Loads the file with a progress form; on success it replaces the image shown. Returns
        /// false when the load failed or was cancelled.
        /// </summary>
        public bool Open(string path)
        {
            ProgressForm2 progress = new ProgressForm2();
            progress.m_pLocalizer = m_pLocalizer;
            progress.Show(this);
            CArNativeImageFile* pFile = Load(path, progress);
            if (pFile == null)
            {
                if (progress.DialogResult != DialogResult.Cancel)
                {
                    MessageBox.Show(this, "Cannot open " + path + ".", Text);
                }
                return false;
            }
            if (m_pImage != null)
            {
                Module1.NativeImageFileDestroy(m_pImage);
            }
            m_pImage = pFile;
            m_pDisplay.m_pImage = pFile;
            m_pHistogram.m_pImage = pFile->GetImage();
            Text = Path.GetFileName(path) + " - Image Editor";
            infoMenu.Enabled = true;
            lightingMenu.DropDownItems.Clear();
            for (int i = 0; i < pFile->GetChannelCount(); i++)
            {
                int channel = i;
                lightingMenu.DropDownItems.Add(pFile->GetChannelName(i) + " Color...", null, (s, e) => PickChannelColor(channel));
            }
            lightingMenu.Enabled = true;
            m_pDisplay.Invalidate();
            m_pHistogram.Invalidate();
            return true;
        }

        /// <summary>
        /// Reads the file through the image library; the library's progress goes to
        /// Module1.OnFileProgress, which finds the progress form through the GCHandle at byte 4
        /// of the CMyNativeFileProgress. Returns null when the load failed or was cancelled.
        /// </summary>
        internal static CArNativeImageFile* Load(string path, ProgressForm2 progress)
        {
            CMyNativeFileProgress callback = new CMyNativeFileProgress();
            GCHandle form = GCHandle.Alloc(progress);
            *(int*)((byte*)&callback + 4) = (int)GCHandle.ToIntPtr(form);
            CArNativeImageFile* pFile = CArNativeImageFile.Create();
            int loaded;
            try
            {
                delegate*<CMyNativeFileProgress*, int, float, int> pfn = &Module1.OnFileProgress;
                loaded = pFile->Load(path, &callback, (delegate*<void*, int, float, int>)pfn);
            }
            finally
            {
                form.Free();
            }
            if (loaded == 0)
            {
                Module1.NativeImageFileDestroy(pFile);
                return null;
            }
            return pFile;
        }

        private void ShowInfo()
        {
            using (InfoForm info = new InfoForm())
            {
                info.m_pImage = m_pImage;
                info.ShowDialog(this);
            }
        }

        private void PickChannelColor(int channel)
        {
            float* rgb = stackalloc float[3];
            m_pImage->GetChannelColor(channel, rgb);
            using (MitaLia.ColorPicker picker = new MitaLia.ColorPicker())
            {
                picker.SetColor(rgb);
                if (picker.ShowDialog(this) == DialogResult.OK)
                {
                    picker.GetColor(rgb);
                    m_pImage->SetChannelColor(channel, rgb);
                    m_pDisplay.Invalidate();
                    m_pHistogram.Invalidate();
                }
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (m_pImage != null)
            {
                m_pDisplay.m_pImage = null;
                m_pHistogram.m_pImage = null;
                Module1.NativeImageFileDestroy(m_pImage);
                m_pImage = null;
            }
            base.OnFormClosed(e);
        }
    }
}
