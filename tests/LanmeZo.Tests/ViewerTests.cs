// Image viewer: the start opens a PNG made here into the main window, whose windows
// show it, its details, its histogram and the version; a cancelled load stops; a picked channel
// colour changes the image.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GarbeRia;
using Xunit;
using static Ui;

/// <summary>
/// xUnit makes a new instance for each test. The constructor writes a fresh PNG under a unique name
/// and shows an editor, and Dispose closes that editor and deletes the file.
/// </summary>
public unsafe class ViewerTests : IDisposable
{
    private readonly string m_Png = Path.Combine(Path.GetTempPath(), "viewer_" + Guid.NewGuid().ToString("N") + ".png");
    private readonly ImageEditor m_Editor = new ImageEditor(new valbeLiaLocalizer());

    public ViewerTests()
    {
        // 40 x 20: the left half red, the right half white.
        using (Bitmap b = new Bitmap(40, 20))
        {
            for (int y = 0; y < 20; y++)
                for (int x = 0; x < 40; x++)
                    b.SetPixel(x, y, x < 20 ? Color.Red : Color.White);
            // The image is 40 x 20 and split at x = 20.
            b.Save(m_Png, ImageFormat.Png);
        }
        m_Editor.Show();
    }

    public void Dispose()
    {
        m_Editor.Close();
        File.Delete(m_Png);
    }

    /// <summary>
    /// Calls the protected OnPaint by reflection onto a bitmap of the control's client size, so the
    /// drawn pixels can be read without the screen. The caller owns the returned bitmap.
    /// </summary>
    private static Bitmap Paint(Control c)
    {
        int w = c.ClientSize.Width, h = c.ClientSize.Height;
        Bitmap b = new Bitmap(w, h);
        using (Graphics g = Graphics.FromImage(b))
            typeof(Control).GetMethod("OnPaint", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new PaintEventArgs(g, new Rectangle(0, 0, w, h)) });
        return b;
    }

    // Clicks the button captioned `button` of the modal window titled `title` until it closes.
    private static void ClickWhenOpen(string title, string button, Action<Form> before = null)
    {
        // Polls every 100 ms. The before action runs only on the first sight of the window. The
        // button is pressed through BeginInvoke, so the click runs after the tick returns and not
        // inside the timer handler.
        Timer t = new Timer { Interval = 100 };
        bool found = false;
        t.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms)
                if (f.Text == title && f.Visible)
                {
                    if (!found) before?.Invoke(f);
                    found = true;
                    // Only the form's direct children are searched for the button.
                    foreach (Control c in f.Controls)
                        if (c is Button && c.Text == button) { Button b = (Button)c; f.BeginInvoke((Action)(() => b.PerformClick())); }
                    return;
                }
            // The timer stops only after the window has been seen and then gone. Until then it
            // keeps polling.
            if (found) t.Stop();
        };
        t.Start();
    }

    [Fact]
    public void OpenShowsTheImage()
    {
        Assert.True(m_Editor.Open(m_Png));
        Bitmap shown = Paint(m_Editor.m_pDisplay);
        int cx = shown.Width / 2, cy = shown.Height / 2;
        Assert.Equal(Color.Red.ToArgb(), shown.GetPixel(cx - 10, cy).ToArgb());
        Assert.Equal(Color.White.ToArgb(), shown.GetPixel(cx + 10, cy).ToArgb());
        // The corner pixel shows the back colour, so the image does not cover the control's
        // corner.
        Assert.Equal(m_Editor.m_pDisplay.BackColor.ToArgb(), shown.GetPixel(2, 2).ToArgb());
    }

    [Fact]
    public void CancelledLoadStops()
    {
        ProgressForm2 progress = new ProgressForm2 { m_pLocalizer = new valbeLiaLocalizer() };
        progress.Show();
        // The load is cancelled before it starts, and Load then returns null.
        Field<Button>(progress, "button1").PerformClick();
        Assert.True(ImageEditor.Load(m_Png, progress) == null);
    }

    [Fact]
    public void InfoListsDetailsAndSavesLightingScheme()
    {
        m_Editor.Open(m_Png);
        // A folder without images: Mono's file dialog can hang making thumbnails of the PNG.
        string folder = Directory.CreateDirectory(Path.ChangeExtension(m_Png, null)).FullName;
        string scheme = Path.Combine(folder, "scheme.txt");
        using (InfoForm info = new InfoForm { m_pImage = m_Editor.m_pImage })
        {
            info.Show();
            Application.DoEvents();
            ListView list = Field<ListView>(info, "listView1");
            // Returns the second column of the row with the given caption, or null if there is no
            // such row.
            Func<string, string> value = item => { foreach (ListViewItem row in list.Items) if (row.Text == item) return row.SubItems[1].Text; return null; };
            Assert.Equal("PNG", value("Format"));
            Assert.Equal("40 pixels", value("Width"));
            Assert.Equal("20 pixels", value("Height"));
            Assert.Equal(new FileInfo(m_Png).Length + " bytes", value("File Size"));
            // The file name is preset so that pressing Save writes to the scheme path. The click
            // watcher is set before the menu click because the save dialog is modal.
            Field<SaveFileDialog>(info, "saveFileDialog1").FileName = scheme;
            ClickWhenOpen("Save As", "Save");
            Field<ToolStripMenuItem>(info, "saveLightingSchemeToolStripMenuItem").PerformClick();
        }
        Assert.Equal("Image=1 1 1", File.ReadAllText(scheme).Trim());
        Directory.Delete(folder, true);
    }

    [Fact]
    public void HistogramDrawsTheImageLevels()
    {
        m_Editor.Open(m_Png);
        // Luminance: half the pixels at 76 (red), half at 255, so both bars fill the height.
        Bitmap h = Paint(m_Editor.m_pHistogram);
        // Maps a level to the centre column of its bar. For example, on a 256-pixel-wide control,
        // level 76 gives 76.5 * 256 / 256, which is column 76.
        Func<int, int> x = level => (int)((level + 0.5f) * h.Width / 256);
        Assert.Equal(Color.Gray.ToArgb(), h.GetPixel(x(76), 5).ToArgb());
        Assert.Equal(Color.Gray.ToArgb(), h.GetPixel(x(76), h.Height - 5).ToArgb());
        // Level 128 holds no pixels, so its column stays the back colour.
        Assert.Equal(m_Editor.m_pHistogram.BackColor.ToArgb(), h.GetPixel(x(128), h.Height - 5).ToArgb());
    }

    [Fact]
    public void AboutShowsTheVersion()
    {
        using (About about = new About())
        {
            about.Show();
            Application.DoEvents();
            Assert.Matches(new Regex(@"^Version: \d+\.\d+\.\d+$"), Field<Label>(about, "Version").Text);
        }
    }

    [Fact]
    public void PickedChannelColorChangesImage()
    {
        m_Editor.Open(m_Png);
        ClickWhenOpen("ColorPicker", "OK", f =>
        {
            // The stackalloc colour stays valid only while the lambda runs, which is why SetColor
            // is called inside it.
            float* blue = stackalloc float[] { 0f, 0f, 1f };
            ((MitaLia.ColorPicker)f).SetColor(blue);
        });
        Field<ToolStripMenuItem>(m_Editor, "lightingMenu").DropDownItems[0].PerformClick();
        Bitmap shown = Paint(m_Editor.m_pDisplay);
        int cx = shown.Width / 2, cy = shown.Height / 2;
        // The asserts fit each pixel multiplied by blue (0, 0, 1): red (1, 0, 0) becomes black,
        // and white becomes blue.
        Assert.Equal(Color.Black.ToArgb(), shown.GetPixel(cx - 10, cy).ToArgb());
        Assert.Equal(Color.Blue.ToArgb(), shown.GetPixel(cx + 10, cy).ToArgb());
    }
}
