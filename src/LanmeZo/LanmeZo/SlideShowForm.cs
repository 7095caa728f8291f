/*
 * Edits a slide show: an ordered list of view names in listBox1, delay and transition times, and
 * three settings panels stacked in window shades. All three panels share the unmanaged m_pInfo
 * record and report edits through m_pUpdater. When the form is shown, the panels receive the
 * record and updater, reset themselves, and the saved shows are listed in SlideShowList. Named
 * shows are stored in the host document's SlideShows dictionary, and selecting one reloads the
 * list, the timing and the record. m_bIgnore suppresses change notifications and reloads while the
 * form fills its own controls.
 */
namespace LanmeZo
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Text;
  using System.Windows.Forms;
  
  
  public partial class SlideShowForm : Form
  {
    
    private ToolStrip toolStrip1;
    
    private ToolStripButton AddView;
    
    private ToolStripButton RemoveSlide;
    
    private ToolStripButton MoveUp;
    
    private ToolStripButton MoveDown;
    
    private ToolStripButton saveSlideShow;
    
    public ToolStripComboBox SlideShowList;
    
    public ListBox listBox1;
    
    private Label label3;
    
    private NumericUpDown Transition;
    
    private Label label2;
    
    private NumericUpDown Delay;
    
    private Button Raytrace;
    
    private Button Preview;
    
    private Button OK;
    
    private Panel panel1;
    
    private ImageList windowShadeImages;
    
    public SlideOutput pOutput;
    
    public SlideExposure pExposure;
    
    public SlideQuality pQuality;
    
    /// <summary>
    /// Unmanaged render record, handed to the three panels in SlideShowForm_Shown and read when
    /// saving and rendering.
    /// </summary>
    public unsafe CNavInfo* m_pInfo;
    
    public unsafe CCPServices* m_pHost;
    
    /// <summary>
    /// Nonzero while the form sets controls itself; the Delay, Transition and SlideShowList
    /// handlers then do nothing.
    /// </summary>
    public int m_bIgnore;
    
    public CSlideFormUpdater m_pUpdater;
    
    private ToolStripButton removeAll;
    
    private FolderBrowserDialog folderBrowserDialog1;
    
    private Button Farm;
    
    private System.ComponentModel.IContainer components;
    
    private void DisposeComponents()
    {
      if ((this.components != null)) {
        this.components.Dispose();
      }
    }
    
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlideShowForm));
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.AddView = new System.Windows.Forms.ToolStripButton();
      this.RemoveSlide = new System.Windows.Forms.ToolStripButton();
      this.removeAll = new System.Windows.Forms.ToolStripButton();
      this.MoveUp = new System.Windows.Forms.ToolStripButton();
      this.MoveDown = new System.Windows.Forms.ToolStripButton();
      this.saveSlideShow = new System.Windows.Forms.ToolStripButton();
      this.SlideShowList = new System.Windows.Forms.ToolStripComboBox();
      this.listBox1 = new System.Windows.Forms.ListBox();
      this.label3 = new System.Windows.Forms.Label();
      this.Transition = new System.Windows.Forms.NumericUpDown();
      this.label2 = new System.Windows.Forms.Label();
      this.Delay = new System.Windows.Forms.NumericUpDown();
      this.Raytrace = new System.Windows.Forms.Button();
      this.Preview = new System.Windows.Forms.Button();
      this.OK = new System.Windows.Forms.Button();
      this.panel1 = new System.Windows.Forms.Panel();
      this.windowShadeImages = new System.Windows.Forms.ImageList(this.components);
      this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
      this.Farm = new System.Windows.Forms.Button();
      this.toolStrip1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Transition)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Delay)).BeginInit();
      this.SuspendLayout();
      // 
      // toolStrip1
      // 
      this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddView,
            this.RemoveSlide,
            this.removeAll,
            this.MoveUp,
            this.MoveDown,
            this.saveSlideShow,
            this.SlideShowList});
      resources.ApplyResources(this.toolStrip1, "toolStrip1");
      this.toolStrip1.Name = "toolStrip1";
      // 
      // AddView
      // 
      this.AddView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      resources.ApplyResources(this.AddView, "AddView");
      this.AddView.Name = "AddView";
      this.AddView.Click += new System.EventHandler(this.AddView_Click);
      // 
      // RemoveSlide
      // 
      this.RemoveSlide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      resources.ApplyResources(this.RemoveSlide, "RemoveSlide");
      this.RemoveSlide.Name = "RemoveSlide";
      this.RemoveSlide.Click += new System.EventHandler(this.RemoveSlide_Click);
      // 
      // removeAll
      // 
      this.removeAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      resources.ApplyResources(this.removeAll, "removeAll");
      this.removeAll.Name = "removeAll";
      this.removeAll.Click += new System.EventHandler(this.removeAll_Click);
      // 
      // MoveUp
      // 
      this.MoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      resources.ApplyResources(this.MoveUp, "MoveUp");
      this.MoveUp.Name = "MoveUp";
      this.MoveUp.Click += new System.EventHandler(this.MoveUp_Click);
      // 
      // MoveDown
      // 
      this.MoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      resources.ApplyResources(this.MoveDown, "MoveDown");
      this.MoveDown.Name = "MoveDown";
      this.MoveDown.Click += new System.EventHandler(this.MoveDown_Click);
      // 
      // saveSlideShow
      // 
      this.saveSlideShow.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.saveSlideShow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      resources.ApplyResources(this.saveSlideShow, "saveSlideShow");
      this.saveSlideShow.Name = "saveSlideShow";
      this.saveSlideShow.Click += new System.EventHandler(this.saveSlideShow_Click);
      // 
      // SlideShowList
      // 
      this.SlideShowList.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.SlideShowList.Items.AddRange(new object[] {
            resources.GetString("SlideShowList.Items")});
      this.SlideShowList.Name = "SlideShowList";
      resources.ApplyResources(this.SlideShowList, "SlideShowList");
      this.SlideShowList.SelectedIndexChanged += new System.EventHandler(this.SlideShowList_SelectedIndexChanged);
      this.SlideShowList.Click += new System.EventHandler(this.SlideShowList_Click);
      // 
      // listBox1
      // 
      resources.ApplyResources(this.listBox1, "listBox1");
      this.listBox1.FormattingEnabled = true;
      this.listBox1.Name = "listBox1";
      this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // Transition
      // 
      resources.ApplyResources(this.Transition, "Transition");
      this.Transition.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
      this.Transition.Name = "Transition";
      this.Transition.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
      this.Transition.ValueChanged += new System.EventHandler(this.Transition_ValueChanged);
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // Delay
      // 
      resources.ApplyResources(this.Delay, "Delay");
      this.Delay.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
      this.Delay.Name = "Delay";
      this.Delay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.Delay.ValueChanged += new System.EventHandler(this.Delay_ValueChanged);
      // 
      // Raytrace
      // 
      resources.ApplyResources(this.Raytrace, "Raytrace");
      this.Raytrace.Name = "Raytrace";
      this.Raytrace.UseVisualStyleBackColor = true;
      this.Raytrace.Click += new System.EventHandler(this.Raytrace_Click);
      // 
      // Preview
      // 
      resources.ApplyResources(this.Preview, "Preview");
      this.Preview.DialogResult = System.Windows.Forms.DialogResult.Retry;
      this.Preview.Name = "Preview";
      this.Preview.UseVisualStyleBackColor = true;
      this.Preview.Click += new System.EventHandler(this.Preview_Click);
      // 
      // OK
      // 
      resources.ApplyResources(this.OK, "OK");
      this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.OK.Name = "OK";
      this.OK.UseVisualStyleBackColor = true;
      this.OK.Click += new System.EventHandler(this.OK_Click);
      // 
      // panel1
      // 
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Name = "panel1";
      // 
      // windowShadeImages
      // 
      this.windowShadeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("windowShadeImages.ImageStream")));
      this.windowShadeImages.TransparentColor = System.Drawing.Color.Transparent;
      this.windowShadeImages.Images.SetKeyName(0, "Expand.png");
      this.windowShadeImages.Images.SetKeyName(1, "Collapse.png");
      // 
      // Farm
      // 
      resources.ApplyResources(this.Farm, "Farm");
      this.Farm.Name = "Farm";
      this.Farm.UseVisualStyleBackColor = true;
      this.Farm.Click += new System.EventHandler(this.Farm_Click);
      // 
      // $this
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.OK);
      this.Controls.Add(this.Farm);
      this.Controls.Add(this.Raytrace);
      this.Controls.Add(this.Preview);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.Transition);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.Delay);
      this.Controls.Add(this.listBox1);
      this.Controls.Add(this.toolStrip1);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SlideShowForm";
      this.Load += new System.EventHandler(this.SlideShowForm_Load);
      this.Shown += new System.EventHandler(this.SlideShowForm_Shown);
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Transition)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Delay)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    
    public SlideShowForm()
    {
      try {
        // Set before InitializeComponent because m_pUpdater does not exist until after it, so the
        // ValueChanged handlers must not call it yet.
        this.m_bIgnore = 1;
        this.InitializeComponent();
        this.m_pUpdater = new CSlideFormUpdater();
        this.m_pUpdater.m_pForm = this;
        this.pOutput = new SlideOutput();
        this.pQuality = new SlideQuality();
        this.pExposure = new SlideExposure();
        WindowShadesControl shades = new WindowShadesControl();
        shades.Dock = DockStyle.Fill;
        this.AddShade(shades, "Output", this.pOutput);
        this.AddShade(shades, "Quality", this.pQuality);
        this.AddShade(shades, "Exposure", this.pExposure);
        this.panel1.Controls.Add(shades);
        shades.Update();
        this.m_bIgnore = 0;
      }
      catch {
        // A failed construction disposes the form and rethrows the original exception.
        base.Dispose(true);
        throw;
      }
    }

    private void AddShade(WindowShadesControl shades, string title, UserControl panel)
    {
      // Wraps a panel in a shade 24 pixels taller, with the panel placed below the 24-pixel
      // header; a 300×120 panel gives a 300×144 shade, and that height is recorded as
      // expandedSize.
      WindowShadePanel p = new WindowShadePanel();
      p.Text = title;
      p.ImageList = this.windowShadeImages;
      p.Size = panel.Size;
      p.Height += 24;
      panel.Location = new Point(0, 24);
      panel.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
      p.expandedSize = p.Height;
      p.Controls.Add(panel);
      shades.Controls.Add(p);
    }

    public float DelaySeconds
    {
      get { return (float)this.Delay.Value; }
    }

    private unsafe HostDocument Doc
    {
      // Resolved from m_pHost on every access, so m_pHost must be set before any handler that uses
      // the document.
      get { return HostDocument.FromServices(this.m_pHost); }
    }

    private unsafe void SlideShowForm_Shown(object sender, EventArgs e)
    {
      // The panels get the record and updater only here, so m_pInfo must be assigned before the
      // form is shown.
      this.pOutput.m_pInfo = this.pQuality.m_pInfo = this.pExposure.m_pInfo = this.m_pInfo;
      this.pOutput.m_pSlideShow = this.pQuality.m_pSlideShow = this.pExposure.m_pSlideShow = this.m_pUpdater;
      this.pOutput.Reset();
      this.pQuality.Reset();
      this.pExposure.Reset();
      // Suppresses the SlideShowList handler while the saved shows are listed, so listing them
      // does not load one.
      this.m_bIgnore = 1;
      Module1.GetSlideShows(this, this.Doc);
      this.m_bIgnore = 0;
      this.SetControls();
    }

    private void SetControls()
    {
      // Buttons that need at least one slide are disabled on an empty list; the selection handler
      // then refreshes the per-item buttons.
      bool any = this.listBox1.Items.Count > 0;
      this.removeAll.Enabled = this.saveSlideShow.Enabled = any;
      this.Raytrace.Enabled = this.Preview.Enabled = this.Farm.Enabled = any;
      this.listBox1_SelectedIndexChanged(this, EventArgs.Empty);
    }

    private List<string> Slides()
    {
      List<string> slides = new List<string>();
      foreach (object o in this.listBox1.Items)
        slides.Add(o.ToString());
      return slides;
    }

    // Adds the views the user picks as slides (the host lists them into listBox1).
    private void AddView_Click(object sender, EventArgs e)
    {
      List<string> views = Module1.SelectViews(this, this.Doc);
      // An empty pick returns without marking the show changed.
      if (views.Count == 0)
        return;
      Module1.AddSlides(this, views);
      this.SetControls();
      this.m_pUpdater.Changed();
    }

    // Keeps the slide show in the document under a name.
    private unsafe void saveSlideShow_Click(object sender, EventArgs e)
    {
      using (NameForm dlg = new NameForm()) {
        foreach (string name in this.Doc.SlideShows.Keys)
          dlg.comboBox1.Items.Add(name);
        // A cancelled dialog or a blank name saves nothing; an existing name is overwritten by the
        // indexer below.
        if (dlg.ShowDialog(this) != DialogResult.OK || dlg.comboBox1.Text.Trim().Length == 0)
          return;
        string key = dlg.comboBox1.Text.Trim();
        HostSlideShow show = new HostSlideShow();
        show.Slides.AddRange(this.Slides());
        show.Delay = (float)this.Delay.Value;
        show.Transition = (float)this.Transition.Value;
        // Stores a snapshot of the current record, so later edits do not alter the saved show.
        show.NavInfo = Module1.SaveNavInfo(this.m_pInfo);
        this.Doc.SlideShows[key] = show;
        // Guarded so that selecting the just-saved name does not reload it and clear the list.
        this.m_bIgnore = 1;
        if (!this.SlideShowList.Items.Contains(key))
          this.SlideShowList.Items.Add(key);
        this.SlideShowList.SelectedItem = key;
        this.m_bIgnore = 0;
      }
    }

    // Loads a saved slide show; the first entry starts a new, empty one.
    private unsafe void SlideShowList_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.m_bIgnore != 0 || this.SlideShowList.SelectedIndex < 0)
        return;
      HostSlideShow show;
      this.m_bIgnore = 1;
      this.listBox1.Items.Clear();
      // Index 0, or a name missing from the document, only clears the list; the timing values and
      // the record are left as they were.
      if (this.SlideShowList.SelectedIndex > 0 && this.Doc.SlideShows.TryGetValue(this.SlideShowList.SelectedItem.ToString(), out show)) {
        this.listBox1.Items.AddRange(show.Slides.ToArray());
        this.Delay.Value = RenderTabForm.Clamp(this.Delay, (decimal)show.Delay);
        this.Transition.Value = RenderTabForm.Clamp(this.Transition, (decimal)show.Transition);
        Module1.LoadNavInfo(this.m_pInfo, show.NavInfo);
        this.pOutput.Reset();
        this.pQuality.Reset();
        this.pExposure.Reset();
      }
      this.m_bIgnore = 0;
      this.SetControls();
    }

    private void Transition_ValueChanged(object sender, EventArgs e)
    {
      if (this.m_bIgnore == 0)
        this.m_pUpdater.Changed();
    }

    private void Delay_ValueChanged(object sender, EventArgs e)
    {
      if (this.m_bIgnore == 0)
        this.m_pUpdater.Changed();
    }

    // Renders the slide show into a folder: each slide held for its delay, then the camera moves
    // to the next slide during the transition.
    private unsafe void Raytrace_Click(object sender, EventArgs e)
    {
      string folder = Module1.OutputFolder(this, this.m_pInfo, this.folderBrowserDialog1);
      if (folder == null)
        return;
      HostDocument doc = this.Doc;
      // Names with no matching view fall back to the current view.
      List<HostView> views = this.Slides().ConvertAll(n => doc.FindView(n) ?? doc.GetCurrentView());
      int fps = Math.Max(1, this.m_pInfo->m_FramesPerSecond);
      // Truncates to whole frames, and each slide is held for at least 1 frame.
      int hold = Math.Max(1, (int)(this.Delay.Value * fps)), move = (int)(this.Transition.Value * fps);
      int per = hold + move;
      // With 3 slides, Delay 1, Transition 2 and 10 fps: hold 10, move 20, per 30, count 3·10 +
      // 2·20 = 70; the last slide has no transition after it.
      int count = views.Count * hold + (views.Count - 1) * move;
      this.Cursor = Cursors.WaitCursor;
      try {
        Module1.WriteFrames(doc, this.m_pInfo, folder, "slide", count, i => {
          // Frame 45 gives k 1 and f 15, which is past the hold, so it blends views 1 and 2 at
          // (15−10+1)/21; the fraction runs from 1/(move+1) to move/(move+1), so neither slide's
          // frame is repeated.
          int k = i / per, f = i % per;
          return f < hold || k + 1 >= views.Count ? views[Math.Min(k, views.Count - 1)] : Module1.Between(views[k], views[k + 1], (f - hold + 1) / (float)(move + 1));
        });
      }
      finally {
        // Restores the cursor even if writing frames throws.
        this.Cursor = Cursors.Default;
      }
    }

    private void Preview_Click(object sender, EventArgs e)
    {
      // Retry tells the caller to preview rather than accept.
      this.DialogResult = DialogResult.Retry;
      this.Close();
    }

    private void OK_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    private unsafe void Farm_Click(object sender, EventArgs e)
    {
      Module1.FarmViews(this, this.Doc, this.Slides(), this.m_pInfo);
    }

    private void SlideShowForm_Load(object sender, EventArgs e)
    {
      WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
    }
    
    private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.RemoveSlide.Enabled = (this.listBox1.SelectedIndex >= 0);
      this.MoveUp.Enabled = (this.listBox1.SelectedIndex > 0);
      // With 3 items, index 2 disables MoveDown and index 0 disables MoveUp.
      this.MoveDown.Enabled = ((this.listBox1.SelectedIndex >= 0) && (this.listBox1.SelectedIndex != (this.listBox1.Items.Count - 1)));
    }
    
    private void removeAll_Click(object sender, EventArgs e)
    {
      this.listBox1.Items.Clear();
      this.SetControls();
      this.m_pUpdater.Changed();
    }
    
    private void RemoveSlide_Click(object sender, EventArgs e)
    {
      this.listBox1.Items.Remove(this.listBox1.SelectedItem);
      this.SetControls();
      this.m_pUpdater.Changed();
    }
    
    private void MoveUp_Click(object sender, EventArgs e)
    {
      // Relies on MoveUp being enabled only when SelectedIndex > 0; it swaps the item with its
      // neighbour, and the selection follows the item.
      int i = this.listBox1.SelectedIndex;
      object o = this.listBox1.Items[i - 1];
      this.listBox1.Items[i - 1] = this.listBox1.Items[i];
      this.listBox1.Items[i] = o;
      this.listBox1.SelectedIndex = (i - 1);
      this.m_pUpdater.Changed();
    }
    
    private void MoveDown_Click(object sender, EventArgs e)
    {
      // Relies on MoveDown being enabled only when the selected item is not the last one.
      int i = this.listBox1.SelectedIndex;
      object o = this.listBox1.Items[i + 1];
      this.listBox1.Items[i + 1] = this.listBox1.Items[i];
      this.listBox1.Items[i] = o;
      this.listBox1.SelectedIndex = (i + 1);
      this.m_pUpdater.Changed();
    }
    
    private void SlideShowList_Click(object sender, EventArgs e)
    {
    }
    
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected override void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
      if (disposing) {
        try {
          this.DisposeComponents();
        }
        finally {
          base.Dispose(true);
        }
      }
      else {
        base.Dispose(false);
      }
    }
  }
}
