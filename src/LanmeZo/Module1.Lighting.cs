/*
 * The plug-in's native half for its lighting dialogs, written in C#: the index of a light in the
 * lights dialog's list, the settings of the selected lights that CLightsDlg keeps for LightsForm
 * and LightProperties (read from the document and written back to every selected light), the light
 * properties dialog on an array of the document's lights, new lights of each kind, the rows of a
 * light list, the light channel lists, the colour exchange between the dialogs and the colour
 * picker, and the sun, gradient and image placement controls that the sun, sky and background
 * forms share.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LanmeZo;

internal unsafe partial class Module1
{
    // The document a lighting form works on: the one behind its host services, or the current one.
    internal static HostDocument LightingDoc(CCPServices* pHost)
    {
        return HostDocument.FromServices(pHost) ?? HostDocument.Current;
    }

    // Index in the dialog's light list of the light with the id, or -1.
    internal static int GetLightListIndex(CLightsDlg* e, int m_Id)
    {
        LightsForm form = GetLightsForm((GcrootOfLightsForm*)((nint)e + 680));
        if (form == null) return -1;
        for (int i = 0; i < form.LightList.Items.Count; i++)
            if (form.LightList.Items[i].Tag is int id && id == m_Id) return i;
        return -1;
    }

    // CLightsDlg::SetLight: the dialog's settings from the light (the first one selected).
    internal static void LightsDlgLoad(CLightsDlg* d, HostLight l)
    {
        int n = Math.Min(l.Name.Length, 255);
        for (int i = 0; i < n; i++) d->m_szName[i] = l.Name[i];
        d->m_szName[n] = '\0';
        d->m_fColor[0] = l.Color.R / 255f;
        d->m_fColor[1] = l.Color.G / 255f;
        d->m_fColor[2] = l.Color.B / 255f;
        d->m_fOutput = l.Output;
        d->m_iOutputUnits = l.Watts ? 1 : 0;
        d->m_bOn = l.On ? 1 : 0;
        d->m_bVisible = l.Visible ? 1 : 0;
        d->m_iFormat = l.Kind == "Daylight" ? 1 : 0;
        d->m_iDistribution = l.Distribution;
        d->m_bObjectColor = l.ObjectColor ? 1 : 0;
        d->m_fSpread = l.Spread;
        d->m_fBeamAngle = l.BeamAngle;
        d->m_CanAim = l.Distribution != 0 || l.Kind == "Spot" ? 1 : 0;
    }

    // CLightsDlg::Apply: the dialog's settings into every light with one of the ids; the name
    // only when one light is edited.
    internal static void LightsDlgApply(CLightsDlg* d, HostDocument doc, List<int> ids)
    {
        foreach (int id in ids)
        {
            HostLight l = doc.FindLight(id);
            if (l == null) continue;
            if (ids.Count == 1) l.Name = new string(d->m_szName);
            l.Color = Color.FromArgb(ColorByte(d->m_fColor[0]), ColorByte(d->m_fColor[1]), ColorByte(d->m_fColor[2]));
            l.Output = d->m_fOutput;
            l.Watts = d->m_iOutputUnits != 0;
            l.On = d->m_bOn != 0;
            l.Visible = d->m_bVisible != 0;
            l.Distribution = d->m_iDistribution;
            l.ObjectColor = d->m_bObjectColor != 0;
            l.Spread = d->m_fSpread;
            l.BeamAngle = d->m_fBeamAngle;
            doc.Notify(HostChange.Lights, l);
        }
    }

    internal static int ColorByte(float f)
    {
        return Math.Max(0, Math.Min(255, (int)(f * 255f + 0.5f)));
    }

    // A row of a light list: name, type and output (watts or lumens), the light's id as its tag.
    internal static ListViewItem LightListItem(HostLight l)
    {
        ListViewItem item = new ListViewItem(l.Name);
        item.SubItems[0].Name = "Name";
        item.SubItems.Add(l.Kind).Name = "Type";
        item.SubItems.Add(l.Watts ? (l.Output / 17f).ToString("0.##") + " W" : l.Output.ToString("0.##") + " lm").Name = "Output";
        item.Tag = l.Id;
        item.ForeColor = l.On ? SystemColors.WindowText : SystemColors.GrayText;
        item.Selected = l.Selected;
        return item;
    }

    // The ids of a light list's selected rows.
    internal static List<int> SelectedLightIds(ListView list)
    {
        List<int> ids = new List<int>();
        foreach (ListViewItem item in list.Items)
            if (item.Selected && item.Tag is int id) ids.Add(id);
        return ids;
    }

    // New lights of a kind: the host tags each selected object as a light of that kind, or makes
    // one at the current view's target when no object is selected.
    internal static List<HostLight> NewLights(HostDocument doc, string kind, string iesFile)
    {
        List<HostLight> made = new List<HostLight>();
        List<HostObject> tagged = doc.Objects.FindAll(o => o.Selected);
        if (tagged.Count == 0) tagged.Add(null);
        foreach (HostObject o in tagged)
        {
            float[] t = doc.GetCurrentView().Target;
            HostLight l = doc.AddLight(o != null ? o.Name : kind + " " + (doc.Lights.Count + 1), kind, Color.White);
            l.Distribution = kind == "Spot" ? 1 : kind == "Goniometric" ? 3 : 0;
            l.IesFile = iesFile ?? "";
            l.Position = o != null ? new PointF(o.Bounds.X + o.Bounds.Width / 2, o.Bounds.Y + o.Bounds.Height / 2) : new PointF(t[0], t[1]);
            made.Add(l);
        }
        return made;
    }

    // The light properties dialog on the lights: they are copied into one CArLight array that
    // LightPropsForm edits, with their colour in a float buffer the colour picker exchanges; on OK
    // the array and the colour go back into the lights.
    internal static DialogResult EditLightProperties(HostDocument doc, List<HostLight> lights, CSunDlg* pSunDlg, IWin32Window owner)
    {
        int n = lights.Count;
        if (n == 0) return DialogResult.None;
        CArLight* p = (CArLight*)calloc((uint)n, (uint)sizeof(CArLight));
        float* col = stackalloc float[3];
        col[0] = lights[0].Color.R / 255f;
        col[1] = lights[0].Color.G / 255f;
        col[2] = lights[0].Color.B / 255f;
        Color first = lights[0].Color;
        for (int i = 0; i < n; i++) LightToNative(lights[i], p + i);
        DialogResult result;
        using (LightPropsForm form = new LightPropsForm())
        {
            form.m_pLight = p;
            form.m_nLights = n;
            form.m_pCol = col;
            form.m_pHost = doc.Services;
            form.m_pSunDlg = pSunDlg;
            form.Init();
            result = form.ShowDialog(owner);
        }
        if (result == DialogResult.OK)
        {
            Color picked = Color.FromArgb(ColorByte(col[0]), ColorByte(col[1]), ColorByte(col[2]));
            for (int i = 0; i < n; i++)
            {
                NativeToLight(p + i, lights[i]);
                if (picked != first) lights[i].Color = picked;
            }
            doc.Notify(HostChange.Lights, null);
        }
        free(p);
        return result;
    }

    internal static void LightToNative(HostLight l, CArLight* p)
    {
        p->m_Handle = l.Native->m_Handle;
        p->m_Flags = (int)((l.On ? LAR_LIGHTFLAGS.LAR_LIGHTFLAGS_TURNEDON : 0) | (l.Visible ? LAR_LIGHTFLAGS.LAR_LIGHTFLAGS_VISIBLE : 0)
            | (l.Watts ? LAR_LIGHTFLAGS.LAR_LIGHTFLAGS_WATTS : 0) | (l.OutputFromFile ? LAR_LIGHTFLAGS.LAR_LIGHTFLAGS_OUTPUTFROMFILE : 0));
        p->m_Flags2 = l.ObjectColor ? (int)LAR_LIGHTFLAGS2.LAR_LIGHTFLAGS2_USEOBJCOLOR : 0;
        p->m_Brightness = l.Strength;
        p->m_Output = l.Output;
        p->m_Distribution = l.Distribution;
        p->m_BeamAngle = l.BeamAngle;
        p->m_Diffuser = l.Diffuser;
        p->m_Channel = l.Channel;
        CopyChars(l.Name, p->m_szName, 64);
        CopyChars(l.IesFile, p->m_szFile, 260);
    }

    internal static void NativeToLight(CArLight* p, HostLight l)
    {
        uint f = (uint)p->m_Flags;
        l.On = (f & (uint)LAR_LIGHTFLAGS.LAR_LIGHTFLAGS_TURNEDON) != 0;
        l.Visible = (f & (uint)LAR_LIGHTFLAGS.LAR_LIGHTFLAGS_VISIBLE) != 0;
        l.Watts = (f & (uint)LAR_LIGHTFLAGS.LAR_LIGHTFLAGS_WATTS) != 0;
        l.OutputFromFile = (f & (uint)LAR_LIGHTFLAGS.LAR_LIGHTFLAGS_OUTPUTFROMFILE) != 0;
        l.ObjectColor = ((uint)p->m_Flags2 & (uint)LAR_LIGHTFLAGS2.LAR_LIGHTFLAGS2_USEOBJCOLOR) != 0;
        l.Strength = p->m_Brightness;
        l.Output = p->m_Output;
        l.Distribution = p->m_Distribution;
        l.BeamAngle = p->m_BeamAngle;
        l.Diffuser = p->m_Diffuser;
        l.Channel = p->m_Channel;
        l.Name = new string(p->m_szName);
        l.IesFile = new string(p->m_szFile);
    }

    internal static void CopyChars(string s, char* dst, int size)
    {
        int n = Math.Min(s.Length, size - 1);
        for (int i = 0; i < n; i++) dst[i] = s[i];
        dst[n] = '\0';
    }

    // The light channels in use as the lighting section allows them: those that have names, 1 to 8.
    internal static int ChannelCount(HostLighting l)
    {
        return Math.Max(1, Math.Min(l.Channels, Math.Min(l.ChannelNames.Count, 8)));
    }

    // The light channel names in use, into a channel list, with the channel selected.
    internal static void FillChannels(ComboBox list, HostDocument doc, int channel)
    {
        list.Items.Clear();
        for (int i = 0; i < ChannelCount(doc.Lighting); i++) list.Items.Add(doc.Lighting.ChannelNames[i]);
        list.SelectedIndex = Math.Max(0, Math.Min(channel, list.Items.Count - 1));
    }

    // A channel list's typed text renames its selected channel; the index in use is returned.
    internal static int RenameChannel(ComboBox list, HostDocument doc, int channel)
    {
        string text = list.Text.Trim();
        if (text.Length != 0 && channel >= 0 && channel < doc.Lighting.Channels && text != doc.Lighting.ChannelNames[channel])
        {
            doc.Lighting.ChannelNames[channel] = text;
            doc.Notify(HostChange.Presets, null);
        }
        return channel;
    }

    // The colour picker on an RGB buffer (0..1): the buffer changes only on OK.
    internal static bool PickColor(float* pCol, IWin32Window owner)
    {
        using (ColorPicker1 picker = new ColorPicker1())
        {
            picker.SetColor(pCol);
            if (picker.ShowDialog(owner) != DialogResult.OK) return false;
            picker.GetColor(pCol);
            return true;
        }
    }

    internal static bool PickColor(ref Color color, IWin32Window owner)
    {
        float* col = stackalloc float[3] { color.R / 255f, color.G / 255f, color.B / 255f };
        if (!PickColor(col, owner)) return false;
        color = Color.FromArgb(ColorByte(col[0]), ColorByte(col[1]), ColorByte(col[2]));
        return true;
    }

    // A lighting setting was edited in a form: a saved preset in use becomes "custom", and the
    // host hears of it. The lighting tab the form sits in skips the reset this causes.
    internal static void LightingChanged(Control source, HostDocument doc, HostChange what, object item)
    {
        tabLighting tab = null;
        for (Control c = source; c != null && tab == null; c = c.Parent) tab = c as tabLighting;
        if (doc.Preset > 4) doc.Preset = 4;
        if (tab != null) tab.m_bNotifying++;
        try { doc.Notify(what, item); }
        finally { if (tab != null) tab.m_bNotifying--; }
    }

    // One of the plug-in's lighting panes (Sun, Lights, Hdr, Ambient, Background) in its own
    // window titled with its name, as the host opens it (the one already open is brought up); for
    // the sun dialog, on one of its tabs. Closing the window closes the pane.
    internal static PlugInDialog ShowLightingPane(string name, HostDocument doc, int tab)
    {
        PlugInDialog d = OpenDialogs.Find(x => x.Doc == doc && x.Parent == null && x.Form.FindForm()?.Text == name) ?? OpenPane(name, doc, null);
        if (d == null) return null;
        if (name == "Sun") ChangeTab((CSunDlg*)d.Dlg, tab);
        Form window = d.Form.FindForm();
        if (window == null) return d;
        if (window.Text != name)
        {
            window.Text = name;
            window.FormClosed += (s, e) => ClosePane(d);
        }
        window.Show();
        window.Activate();
        return d;
    }

    // A value into a spinner, kept within its range.
    internal static void SetValue(NumericUpDown c, float v)
    {
        c.Value = Math.Max(c.Minimum, Math.Min(c.Maximum, float.IsNaN(v) ? 0m : (decimal)v));
    }

    // A sun form's controls (spinners: time zone, longitude, latitude, azimuth, altitude,
    // intensity, sky intensity, cloudiness) into the sun (save) or from it; then the position
    // that follows from the place and time, unless given directly, on the time bar, spinners and dials.
    internal static void SunData(HostSun sun, bool save, DateTimePicker date, DateTimePicker time, TrackBar track, CheckBox daylight, CheckBox manual, ArAzDisplay.AzDisplay azDial, ArAzDisplay.AltDisplay altDial, params NumericUpDown[] n)
    {
        if (save)
        {
            DateTime d = date.Value.Date, t = time.Value;
            sun.Time = new DateTime(d.Year, d.Month, d.Day, t.Hour, t.Minute, t.Second);
            sun.DaylightSaving = daylight.Checked;
            sun.TimeZone = decimal.ToSingle(n[0].Value);
            sun.Longitude = decimal.ToSingle(n[1].Value);
            sun.Latitude = decimal.ToSingle(n[2].Value);
            sun.Manual = manual.Checked;
            if (sun.Manual)
            {
                sun.Azimuth = decimal.ToSingle(n[3].Value);
                sun.Altitude = decimal.ToSingle(n[4].Value);
            }
            sun.Intensity = decimal.ToSingle(n[5].Value);
            sun.AutoSkyIntensity = decimal.ToSingle(n[6].Value);
            sun.Cloudiness = decimal.ToSingle(n[7].Value);
        }
        sun.Update();
        if (!save)
        {
            date.Value = sun.Time.Date;
            time.Value = sun.Time;
            daylight.Checked = sun.DaylightSaving;
            SetValue(n[0], sun.TimeZone);
            SetValue(n[1], sun.Longitude);
            SetValue(n[2], sun.Latitude);
            manual.Checked = sun.Manual;
            SetValue(n[5], sun.Intensity);
            SetValue(n[6], sun.AutoSkyIntensity);
            SetValue(n[7], sun.Cloudiness);
        }
        track.Value = sun.Time.Hour * 60 + sun.Time.Minute;
        SetValue(n[3], sun.Azimuth);
        SetValue(n[4], sun.Altitude);
        azDial.m_Azimuth = (float)(sun.Azimuth * Math.PI / 180);
        altDial.m_Altitude = (float)(sun.Altitude * Math.PI / 180);
        azDial.Invalidate();
        altDial.Invalidate();
    }

    // A gradient's controls (type list, colour buttons and angles top to bottom) into the gradient
    // (save) or from it; the middle row shows for three colours, the bottom one for two or three.
    internal static void GradientData(HostGradient g, bool save, ComboBox type, Button top, Button middle, Button bottom, NumericUpDown topAngle, NumericUpDown middleAngle, NumericUpDown bottomAngle, Label middleLabel, Label bottomLabel)
    {
        Button[] b = { top, middle, bottom };
        NumericUpDown[] a = { topAngle, middleAngle, bottomAngle };
        if (save) g.Type = Math.Max(0, type.SelectedIndex);
        else type.SelectedIndex = g.Type;
        for (int i = 0; i < 3; i++)
            if (save)
            {
                g.Colors[i] = b[i].BackColor;
                g.Angles[i] = decimal.ToSingle(a[i].Value);
            }
            else
            {
                b[i].BackColor = g.Colors[i];
                SetValue(a[i], g.Angles[i]);
            }
        middle.Visible = middleAngle.Visible = middleLabel.Visible = type.SelectedIndex == 2;
        bottom.Visible = bottomAngle.Visible = bottomLabel.Visible = type.SelectedIndex >= 1;
    }

    // An image's placement controls (projection list; spinners: azimuth, top, bottom, and where
    // the form has them x and y scale and x and y offset) into the background (save) or from it.
    internal static void PlacementData(HostBackground bg, bool save, ComboBox projection, params NumericUpDown[] n)
    {
        float[] v = { bg.Azimuth, bg.Top, bg.Bottom, bg.XScale, bg.YScale, bg.XOffset, bg.YOffset };
        if (!save)
        {
            projection.SelectedIndex = bg.Projection;
            for (int i = 0; i < n.Length; i++) SetValue(n[i], v[i]);
            return;
        }
        bg.Projection = Math.Max(0, projection.SelectedIndex);
        for (int i = 0; i < n.Length; i++) v[i] = decimal.ToSingle(n[i].Value);
        bg.Azimuth = v[0];
        bg.Top = v[1];
        bg.Bottom = v[2];
        bg.XScale = v[3];
        bg.YScale = v[4];
        bg.XOffset = v[5];
        bg.YOffset = v[6];
    }

    // An image file chosen in the dialog, or null.
    internal static string BrowseFile(OpenFileDialog dialog, string filter, string current, IWin32Window owner)
    {
        dialog.Filter = filter;
        dialog.FilterIndex = 1;
        dialog.RestoreDirectory = true;
        dialog.FileName = current ?? "";
        return dialog.ShowDialog(owner) == DialogResult.OK ? dialog.FileName : null;
    }

    internal const string ImageFilter = "Image Files|*.jpg;*.jpeg;*.png;*.tif;*.tiff;*.bmp|All Files|*.*";
    internal const string HdrFilter = "HDR Images|*.hdr;*.exr;*.hdri|All Files|*.*";

    // A button that shows an image file: the picture scaled into it, else the file's name, else
    // its own caption.
    internal static void ShowImage(Button button, string file)
    {
        Image old = button.BackgroundImage;
        button.BackgroundImage = null;
        if (old != null) old.Dispose();
        button.Tag = button.Tag ?? button.Text;
        button.Text = string.IsNullOrEmpty(file) ? (string)button.Tag : System.IO.Path.GetFileName(file);
        if (string.IsNullOrEmpty(file) || !System.IO.File.Exists(file)) return;
        try
        {
            using (Image image = Image.FromFile(file))
                button.BackgroundImage = new Bitmap(image, button.ClientSize.Width, button.ClientSize.Height);
            button.BackgroundImageLayout = ImageLayout.Stretch;
            button.Text = "";
        }
        catch (Exception ex) when (ex is OutOfMemoryException || ex is ArgumentException || ex is System.IO.IOException)
        {
            button.Text = System.IO.Path.GetFileName(file);
        }
    }

    internal static Color ColorOf(float* pCol)
    {
        return Color.FromArgb(ColorByte(pCol[0]), ColorByte(pCol[1]), ColorByte(pCol[2]));
    }

    // After a channel was renamed: every channel list of the lighting tab the form sits in (or
    // the form's own) shows the new names.
    internal static void ChannelsRenamed(Control source)
    {
        for (Control c = source; c != null; c = c.Parent)
            if (c is tabLighting tab)
            {
                tab.tabLighting_InitChannels();
                return;
            }
        if (source is SunForm2 sun) sun.InitChannels();
        else if (source is HdrSkyForm hdr) hdr.InitChannels();
    }

    // The lighting tab in a window of its own, on one of its pages (0 sun, 1 sky, 2 advanced,
    // 3 lights, 4 background).
    internal static tabLighting ShowLightingTab(HostDocument doc, int page, IWin32Window owner)
    {
        Form window = new Form { Text = "Lighting", ClientSize = new Size(330, 560), FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false };
        tabLighting tab = new tabLighting { Dock = DockStyle.Fill };
        tab.m_pHost = doc.Services;
        window.Controls.Add(tab);
        tab.Reset();
        tab.SelectPage(page);
        window.Show(owner);
        return tab;
    }

    // Dragging a pane's background scrolls it: the press keeps the point, each move with the left
    // button down scrolls by what the mouse moved since; returns the point to keep.
    internal static System.Drawing.Point DragScroll(ScrollableControl pane, System.Drawing.Point last, MouseEventArgs e, bool down)
    {
        if (down)
        {
            if (e.Button == MouseButtons.Left)
                pane.Cursor = Cursors.SizeAll;
            return e.Location;
        }
        if (e.Button != MouseButtons.Left)
            return last;
        System.Drawing.Point p = pane.AutoScrollPosition;
        pane.AutoScrollPosition = new System.Drawing.Point(-p.X - (e.X - last.X), -p.Y - (e.Y - last.Y));
        return e.Location;
    }
}
