namespace LanmeZo {
    public partial class NavForm : System.Windows.Forms.Form {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                try {
                    get_out();
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }
        }
        #region Windows Form Designer generated code

        private void get_out() {
            if (components != null) {
                components.Dispose();
            }
            if (m_pFarmJob != null) {
                m_pFarmJob.Dispose();
            }
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NavForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exportValbeLiaModelFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Batch = new System.Windows.Forms.ToolStripButton();
            this.buttonSunStudy = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.Slides = new System.Windows.Forms.ToolStripButton();
            this.Animation = new System.Windows.Forms.ToolStripButton();
            this.Farm = new System.Windows.Forms.ToolStripButton();
            this.Cloud = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.GetCurrentView = new System.Windows.Forms.ToolStripButton();
            this.SetCurrentView = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.NamedViews = new System.Windows.Forms.ToolStripButton();
            this.Raytrace = new System.Windows.Forms.ToolStripButton();
            this.NamedViewList = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.displayHolder = new System.Windows.Forms.PictureBox();
            this.MotionDropdown = new System.Windows.Forms.ComboBox();
            this.SpeedVal = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.Projection = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.totalPixels = new System.Windows.Forms.NumericUpDown();
            this.pageWidthLabel = new System.Windows.Forms.Label();
            this.pixelWidthLabel = new System.Windows.Forms.Label();
            this.radioPrint = new System.Windows.Forms.RadioButton();
            this.pageHeightLabel = new System.Windows.Forms.Label();
            this.pixelHeightLabel = new System.Windows.Forms.Label();
            this.pageUnitsLabel = new System.Windows.Forms.Label();
            this.radioViewport = new System.Windows.Forms.RadioButton();
            this.totalPixelsLabel = new System.Windows.Forms.Label();
            this.pageDensity = new System.Windows.Forms.NumericUpDown();
            this.pageHeight = new System.Windows.Forms.NumericUpDown();
            this.pixelHeight = new System.Windows.Forms.NumericUpDown();
            this.pageUnits = new System.Windows.Forms.ComboBox();
            this.pageWidth = new System.Windows.Forms.NumericUpDown();
            this.radioPixels = new System.Windows.Forms.RadioButton();
            this.pixelWidth = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pageDensityLabel = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helloToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.slideTimer = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.FOVSpin = new System.Windows.Forms.NumericUpDown();
            this.selectRegion = new System.Windows.Forms.Button();
            this.RenderRegion = new System.Windows.Forms.CheckBox();
            this.FOV = new System.Windows.Forms.TrackBar();
            this.Display = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.Speed = new System.Windows.Forms.TrackBar();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.FixAspect = new System.Windows.Forms.CheckBox();
            this.checkImage = new System.Windows.Forms.CheckBox();
            this.imageButton = new System.Windows.Forms.Button();
            this.YOffset = new System.Windows.Forms.NumericUpDown();
            this.XOffset = new System.Windows.Forms.NumericUpDown();
            this.YOffsetLbl = new System.Windows.Forms.Label();
            this.YScaleLbl = new System.Windows.Forms.Label();
            this.XOffsetLbl = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.XScaleLbl = new System.Windows.Forms.Label();
            this.XScale = new System.Windows.Forms.NumericUpDown();
            this.YScale = new System.Windows.Forms.NumericUpDown();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.farClip = new System.Windows.Forms.NumericUpDown();
            this.nearClip = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.FocalDistance = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.DepthOfField = new System.Windows.Forms.NumericUpDown();
            this.FocalDistanceLabel = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.animationTimer = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.displayHolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalPixels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageDensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pixelHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pixelWidth)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FOVSpin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FOV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Speed)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.YOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.XOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.XScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.YScale)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.farClip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nearClip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FocalDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DepthOfField)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Batch,
            this.buttonSunStudy,
            this.toolStripSeparator4,
            this.Slides,
            this.Animation,
            this.Farm,
            this.Cloud,
            this.toolStripSeparator3,
            this.GetCurrentView,
            this.SetCurrentView,
            this.toolStripSeparator2,
            this.NamedViews,
            this.Raytrace,
            this.NamedViewList,
            this.toolStripLabel1});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportValbeLiaModelFileToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            resources.ApplyResources(this.contextMenuStrip2, "contextMenuStrip2");
            // 
            // exportValbeLiaModelFileToolStripMenuItem
            // 
            this.exportValbeLiaModelFileToolStripMenuItem.Name = "exportValbeLiaModelFileToolStripMenuItem";
            resources.ApplyResources(this.exportValbeLiaModelFileToolStripMenuItem, "exportValbeLiaModelFileToolStripMenuItem");
            this.exportValbeLiaModelFileToolStripMenuItem.Click += new System.EventHandler(this.exportValbeLiaModelFileToolStripMenuItem_Click);
            // 
            // Batch
            // 
            this.Batch.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.Batch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.Batch, "Batch");
            this.Batch.Name = "Batch";
            this.Batch.Click += new System.EventHandler(this.Batch_Click);
            // 
            // buttonSunStudy
            // 
            this.buttonSunStudy.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.buttonSunStudy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonSunStudy, "buttonSunStudy");
            this.buttonSunStudy.Name = "buttonSunStudy";
            this.buttonSunStudy.Click += new System.EventHandler(this.SunStudy_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // Slides
            // 
            this.Slides.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.Slides.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.Slides, "Slides");
            this.Slides.Name = "Slides";
            this.Slides.Click += new System.EventHandler(this.Slides_Click);
            // 
            // Animation
            // 
            this.Animation.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.Animation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.Animation, "Animation");
            this.Animation.Name = "Animation";
            this.Animation.Click += new System.EventHandler(this.Animation_Click);
            // 
            // Farm
            // 
            this.Farm.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.Farm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.Farm, "Farm");
            this.Farm.Name = "Farm";
            this.Farm.Click += new System.EventHandler(this.Farm_Click);
            // 
            // Cloud
            // 
            this.Cloud.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.Cloud.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.Cloud, "Cloud");
            this.Cloud.Name = "Cloud";
            this.Cloud.Click += new System.EventHandler(this.Cloud_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // GetCurrentView
            // 
            this.GetCurrentView.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.GetCurrentView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.GetCurrentView, "GetCurrentView");
            this.GetCurrentView.Name = "GetCurrentView";
            this.GetCurrentView.Click += new System.EventHandler(this.GetCurrentView_Click);
            // 
            // SetCurrentView
            // 
            this.SetCurrentView.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.SetCurrentView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.SetCurrentView, "SetCurrentView");
            this.SetCurrentView.Name = "SetCurrentView";
            this.SetCurrentView.Click += new System.EventHandler(this.SetCurrentView_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // NamedViews
            // 
            this.NamedViews.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.NamedViews.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.NamedViews, "NamedViews");
            this.NamedViews.Name = "NamedViews";
            this.NamedViews.Click += new System.EventHandler(this.NamedViews_Click);
            // 
            // Raytrace
            // 
            resources.ApplyResources(this.Raytrace, "Raytrace");
            this.Raytrace.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Raytrace.Name = "Raytrace";
            this.Raytrace.Click += new System.EventHandler(this.Raytrace_Click);
            // 
            // NamedViewList
            // 
            this.NamedViewList.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.NamedViewList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.NamedViewList.Name = "NamedViewList";
            resources.ApplyResources(this.NamedViewList, "NamedViewList");
            this.NamedViewList.Sorted = true;
            this.NamedViewList.SelectedIndexChanged += new System.EventHandler(this.NamedViewList_SelectedIndexChanged);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // displayHolder
            // 
            resources.ApplyResources(this.displayHolder, "displayHolder");
            this.displayHolder.BackColor = System.Drawing.Color.Transparent;
            this.displayHolder.Name = "displayHolder";
            this.displayHolder.TabStop = false;
            // 
            // MotionDropdown
            // 
            this.MotionDropdown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MotionDropdown.FormattingEnabled = true;
            this.MotionDropdown.Items.AddRange(new object[] {
            resources.GetString("MotionDropdown.Items"),
            resources.GetString("MotionDropdown.Items1")});
            resources.ApplyResources(this.MotionDropdown, "MotionDropdown");
            this.MotionDropdown.Name = "MotionDropdown";
            this.MotionDropdown.SelectedIndexChanged += new System.EventHandler(this.MotionDropdown_SelectedIndexChanged);
            // 
            // SpeedVal
            // 
            resources.ApplyResources(this.SpeedVal, "SpeedVal");
            this.SpeedVal.Name = "SpeedVal";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // Projection
            // 
            this.Projection.FormattingEnabled = true;
            this.Projection.Items.AddRange(new object[] {
            resources.GetString("Projection.Items"),
            resources.GetString("Projection.Items1"),
            resources.GetString("Projection.Items2")});
            resources.ApplyResources(this.Projection, "Projection");
            this.Projection.Name = "Projection";
            this.Projection.SelectedIndexChanged += new System.EventHandler(this.Projection_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.DarkBlue;
            this.label1.Name = "label1";
            // 
            // totalPixels
            // 
            this.totalPixels.Increment = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            resources.ApplyResources(this.totalPixels, "totalPixels");
            this.totalPixels.Maximum = new decimal(new int[] {
            30000000,
            0,
            0,
            0});
            this.totalPixels.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.totalPixels.Name = "totalPixels";
            this.totalPixels.Value = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.totalPixels.ValueChanged += new System.EventHandler(this.totalPixels_ValueChanged);
            // 
            // pageWidthLabel
            // 
            resources.ApplyResources(this.pageWidthLabel, "pageWidthLabel");
            this.pageWidthLabel.Name = "pageWidthLabel";
            // 
            // pixelWidthLabel
            // 
            resources.ApplyResources(this.pixelWidthLabel, "pixelWidthLabel");
            this.pixelWidthLabel.Name = "pixelWidthLabel";
            // 
            // radioPrint
            // 
            resources.ApplyResources(this.radioPrint, "radioPrint");
            this.radioPrint.Name = "radioPrint";
            this.radioPrint.UseVisualStyleBackColor = true;
            this.radioPrint.Click += new System.EventHandler(this.radioPrint_CheckedChanged);
            // 
            // pageHeightLabel
            // 
            resources.ApplyResources(this.pageHeightLabel, "pageHeightLabel");
            this.pageHeightLabel.Name = "pageHeightLabel";
            // 
            // pixelHeightLabel
            // 
            resources.ApplyResources(this.pixelHeightLabel, "pixelHeightLabel");
            this.pixelHeightLabel.Name = "pixelHeightLabel";
            // 
            // pageUnitsLabel
            // 
            resources.ApplyResources(this.pageUnitsLabel, "pageUnitsLabel");
            this.pageUnitsLabel.Name = "pageUnitsLabel";
            // 
            // radioViewport
            // 
            resources.ApplyResources(this.radioViewport, "radioViewport");
            this.radioViewport.Name = "radioViewport";
            this.radioViewport.UseVisualStyleBackColor = true;
            this.radioViewport.Click += new System.EventHandler(this.radioViewport_CheckedChanged);
            // 
            // totalPixelsLabel
            // 
            resources.ApplyResources(this.totalPixelsLabel, "totalPixelsLabel");
            this.totalPixelsLabel.Name = "totalPixelsLabel";
            // 
            // pageDensity
            // 
            this.pageDensity.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.pageDensity, "pageDensity");
            this.pageDensity.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.pageDensity.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.pageDensity.Name = "pageDensity";
            this.pageDensity.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.pageDensity.ValueChanged += new System.EventHandler(this.pageDensity_ValueChanged);
            // 
            // pageHeight
            // 
            resources.ApplyResources(this.pageHeight, "pageHeight");
            this.pageHeight.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pageHeight.Maximum = new decimal(new int[] {
            16000,
            0,
            0,
            0});
            this.pageHeight.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.pageHeight.Name = "pageHeight";
            this.pageHeight.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.pageHeight.ValueChanged += new System.EventHandler(this.pageHeight_ValueChanged);
            // 
            // pixelHeight
            // 
            resources.ApplyResources(this.pixelHeight, "pixelHeight");
            this.pixelHeight.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pixelHeight.Maximum = new decimal(new int[] {
            16000,
            0,
            0,
            0});
            this.pixelHeight.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.pixelHeight.Name = "pixelHeight";
            this.pixelHeight.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.pixelHeight.ValueChanged += new System.EventHandler(this.pixelHeight_ValueChanged);
            // 
            // pageUnits
            // 
            this.pageUnits.FormattingEnabled = true;
            resources.ApplyResources(this.pageUnits, "pageUnits");
            this.pageUnits.Name = "pageUnits";
            this.pageUnits.SelectedIndexChanged += new System.EventHandler(this.pageUnits_SelectedIndexChanged);
            // 
            // pageWidth
            // 
            resources.ApplyResources(this.pageWidth, "pageWidth");
            this.pageWidth.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pageWidth.Maximum = new decimal(new int[] {
            16000,
            0,
            0,
            0});
            this.pageWidth.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.pageWidth.Name = "pageWidth";
            this.pageWidth.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.pageWidth.ValueChanged += new System.EventHandler(this.pageWidth_ValueChanged);
            // 
            // radioPixels
            // 
            resources.ApplyResources(this.radioPixels, "radioPixels");
            this.radioPixels.Checked = true;
            this.radioPixels.Name = "radioPixels";
            this.radioPixels.TabStop = true;
            this.radioPixels.UseVisualStyleBackColor = true;
            this.radioPixels.Click += new System.EventHandler(this.radioPixels_CheckedChanged);
            // 
            // pixelWidth
            // 
            resources.ApplyResources(this.pixelWidth, "pixelWidth");
            this.pixelWidth.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pixelWidth.Maximum = new decimal(new int[] {
            16000,
            0,
            0,
            0});
            this.pixelWidth.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.pixelWidth.Name = "pixelWidth";
            this.pixelWidth.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.pixelWidth.ValueChanged += new System.EventHandler(this.pixelWidth_ValueChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";

            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // pageDensityLabel
            // 
            resources.ApplyResources(this.pageDensityLabel, "pageDensityLabel");
            this.pageDensityLabel.Name = "pageDensityLabel";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.testToolStripMenuItem,
            this.helloToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            resources.ApplyResources(this.testToolStripMenuItem, "testToolStripMenuItem");
            // 
            // helloToolStripMenuItem
            // 
            this.helloToolStripMenuItem.Name = "helloToolStripMenuItem";
            resources.ApplyResources(this.helloToolStripMenuItem, "helloToolStripMenuItem");
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            // 
            // backgroundWorker2
            // 
            this.backgroundWorker2.WorkerReportsProgress = true;
            this.backgroundWorker2.WorkerSupportsCancellation = true;
            this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);
            // 
            // slideTimer
            // 
            this.slideTimer.Tick += new System.EventHandler(this.slideTimer_Tick);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.tabPage1);
            this.panel1.Controls.Add(this.tabPage2);
            this.panel1.Controls.Add(this.tabPage3);
            this.panel1.Name = "panel1";
            this.panel1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.FOVSpin);
            this.tabPage1.Controls.Add(this.selectRegion);
            this.tabPage1.Controls.Add(this.RenderRegion);
            this.tabPage1.Controls.Add(this.FOV);
            this.tabPage1.Controls.Add(this.Display);
            this.tabPage1.Controls.Add(this.MotionDropdown);
            this.tabPage1.Controls.Add(this.pageDensityLabel);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label4);

            this.tabPage1.Controls.Add(this.pixelWidth);
            this.tabPage1.Controls.Add(this.Speed);
            this.tabPage1.Controls.Add(this.radioPixels);
            this.tabPage1.Controls.Add(this.pageWidth);
            this.tabPage1.Controls.Add(this.SpeedVal);
            this.tabPage1.Controls.Add(this.pageUnits);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.pixelHeight);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.pageHeight);
            this.tabPage1.Controls.Add(this.Projection);
            this.tabPage1.Controls.Add(this.pageDensity);
            this.tabPage1.Controls.Add(this.totalPixelsLabel);
            this.tabPage1.Controls.Add(this.radioViewport);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.pageUnitsLabel);
            this.tabPage1.Controls.Add(this.totalPixels);
            this.tabPage1.Controls.Add(this.pixelHeightLabel);
            this.tabPage1.Controls.Add(this.pageWidthLabel);
            this.tabPage1.Controls.Add(this.pageHeightLabel);
            this.tabPage1.Controls.Add(this.pixelWidthLabel);
            this.tabPage1.Controls.Add(this.radioPrint);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // FOVSpin
            // 
            this.FOVSpin.DecimalPlaces = 2;
            resources.ApplyResources(this.FOVSpin, "FOVSpin");
            this.FOVSpin.Maximum = new decimal(new int[] {
            150,
            0,
            0,
            0});
            this.FOVSpin.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.FOVSpin.Name = "FOVSpin";
            this.FOVSpin.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.FOVSpin.ValueChanged += new System.EventHandler(this.FOVSpin_ValueChanged);
            // 
            // selectRegion
            // 
            resources.ApplyResources(this.selectRegion, "selectRegion");
            this.selectRegion.Name = "selectRegion";
            this.selectRegion.UseVisualStyleBackColor = true;
            this.selectRegion.Click += new System.EventHandler(this.Region_Click);
            // 
            // RenderRegion
            // 
            resources.ApplyResources(this.RenderRegion, "RenderRegion");
            this.RenderRegion.Name = "RenderRegion";
            this.RenderRegion.UseVisualStyleBackColor = true;
            this.RenderRegion.CheckedChanged += new System.EventHandler(this.RenderRegion_CheckedChanged);
            // 
            // FOV
            // 
            resources.ApplyResources(this.FOV, "FOV");
            this.FOV.Maximum = 150;
            this.FOV.Minimum = 5;
            this.FOV.Name = "FOV";
            this.FOV.TickFrequency = 15;
            this.FOV.Value = 15;
            this.FOV.Scroll += new System.EventHandler(this.FOV_Scroll);
            // 
            // Display
            // 
            this.Display.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Display.FormattingEnabled = true;
            this.Display.Items.AddRange(new object[] {
            resources.GetString("Display.Items"),
            resources.GetString("Display.Items1")});
            resources.ApplyResources(this.Display, "Display");
            this.Display.Name = "Display";
            this.Display.SelectedIndexChanged += new System.EventHandler(this.Display_SelectedIndexChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // Speed
            // 
            resources.ApplyResources(this.Speed, "Speed");
            this.Speed.Maximum = 300;
            this.Speed.Minimum = 1;
            this.Speed.Name = "Speed";
            this.Speed.TickFrequency = 30;
            this.Speed.Value = 100;
            this.Speed.Scroll += new System.EventHandler(this.Speed_Scroll);
            this.Speed.Enter += new System.EventHandler(this.Speed_Enter);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.FixAspect);
            this.tabPage2.Controls.Add(this.checkImage);
            this.tabPage2.Controls.Add(this.imageButton);
            this.tabPage2.Controls.Add(this.YOffset);
            this.tabPage2.Controls.Add(this.XOffset);
            this.tabPage2.Controls.Add(this.YOffsetLbl);
            this.tabPage2.Controls.Add(this.YScaleLbl);
            this.tabPage2.Controls.Add(this.XOffsetLbl);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.XScaleLbl);
            this.tabPage2.Controls.Add(this.XScale);
            this.tabPage2.Controls.Add(this.YScale);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // FixAspect
            // 
            resources.ApplyResources(this.FixAspect, "FixAspect");
            this.FixAspect.Name = "FixAspect";
            this.FixAspect.UseVisualStyleBackColor = true;
            this.FixAspect.CheckedChanged += new System.EventHandler(this.FixAspect_CheckedChanged);
            // 
            // checkImage
            // 
            resources.ApplyResources(this.checkImage, "checkImage");
            this.checkImage.Name = "checkImage";
            this.checkImage.UseVisualStyleBackColor = true;
            this.checkImage.CheckedChanged += new System.EventHandler(this.checkImage_CheckedChanged);
            // 
            // imageButton
            // 
            resources.ApplyResources(this.imageButton, "imageButton");
            this.imageButton.Name = "imageButton";
            this.imageButton.UseVisualStyleBackColor = true;
            this.imageButton.Click += new System.EventHandler(this.imageButton_Click);
            // 
            // YOffset
            // 
            this.YOffset.DecimalPlaces = 3;
            this.YOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.YOffset, "YOffset");
            this.YOffset.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.YOffset.Name = "YOffset";
            this.YOffset.ValueChanged += new System.EventHandler(this.YOffset_ValueChanged);
            // 
            // XOffset
            // 
            this.XOffset.DecimalPlaces = 3;
            this.XOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.XOffset, "XOffset");
            this.XOffset.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.XOffset.Name = "XOffset";
            this.XOffset.ValueChanged += new System.EventHandler(this.XOffset_ValueChanged);
            // 
            // YOffsetLbl
            // 
            resources.ApplyResources(this.YOffsetLbl, "YOffsetLbl");
            this.YOffsetLbl.Name = "YOffsetLbl";
            // 
            // YScaleLbl
            // 
            resources.ApplyResources(this.YScaleLbl, "YScaleLbl");
            this.YScaleLbl.Name = "YScaleLbl";
            // 
            // XOffsetLbl
            // 
            resources.ApplyResources(this.XOffsetLbl, "XOffsetLbl");
            this.XOffsetLbl.Name = "XOffsetLbl";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // XScaleLbl
            // 
            resources.ApplyResources(this.XScaleLbl, "XScaleLbl");
            this.XScaleLbl.Name = "XScaleLbl";
            // 
            // XScale
            // 
            this.XScale.DecimalPlaces = 3;
            this.XScale.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.XScale, "XScale");
            this.XScale.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.XScale.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.XScale.Name = "XScale";
            this.XScale.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.XScale.ValueChanged += new System.EventHandler(this.XScale_ValueChanged);
            // 
            // YScale
            // 
            this.YScale.DecimalPlaces = 3;
            this.YScale.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.YScale, "YScale");
            this.YScale.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.YScale.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.YScale.Name = "YScale";
            this.YScale.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.YScale.ValueChanged += new System.EventHandler(this.YScale_ValueChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.farClip);
            this.tabPage3.Controls.Add(this.nearClip);
            this.tabPage3.Controls.Add(this.label12);
            this.tabPage3.Controls.Add(this.FocalDistance);
            this.tabPage3.Controls.Add(this.label11);
            this.tabPage3.Controls.Add(this.DepthOfField);
            this.tabPage3.Controls.Add(this.FocalDistanceLabel);
            this.tabPage3.Controls.Add(this.label7);
            this.tabPage3.Controls.Add(this.label10);
            this.tabPage3.Controls.Add(this.label6);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // farClip
            // 
            this.farClip.DecimalPlaces = 2;
            resources.ApplyResources(this.farClip, "farClip");
            this.farClip.Name = "farClip";
            this.farClip.ValueChanged += new System.EventHandler(this.farClip_ValueChanged);
            // 
            // nearClip
            // 
            this.nearClip.DecimalPlaces = 2;
            resources.ApplyResources(this.nearClip, "nearClip");
            this.nearClip.Name = "nearClip";
            this.nearClip.ValueChanged += new System.EventHandler(this.nearClip_ValueChanged);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // FocalDistance
            // 
            this.FocalDistance.DecimalPlaces = 2;
            resources.ApplyResources(this.FocalDistance, "FocalDistance");
            this.FocalDistance.Name = "FocalDistance";
            this.FocalDistance.ValueChanged += new System.EventHandler(this.FocalDistance_ValueChanged);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // DepthOfField
            // 
            this.DepthOfField.DecimalPlaces = 2;
            resources.ApplyResources(this.DepthOfField, "DepthOfField");
            this.DepthOfField.Name = "DepthOfField";
            this.DepthOfField.ValueChanged += new System.EventHandler(this.DepthOfField_ValueChanged);
            // 
            // FocalDistanceLabel
            // 
            resources.ApplyResources(this.FocalDistanceLabel, "FocalDistanceLabel");
            this.FocalDistanceLabel.Name = "FocalDistanceLabel";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.Color.DarkBlue;
            this.label10.Name = "label10";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.DarkBlue;
            this.label6.Name = "label6";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.FileName = "openFileDialog2";
            resources.ApplyResources(this.openFileDialog2, "openFileDialog2");
            this.openFileDialog2.Multiselect = true;
            // 
            // animationTimer
            // 
            this.animationTimer.Tick += new System.EventHandler(this.animationTimer_Tick);
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // NavForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.displayHolder);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "NavForm";
            this.Load += new System.EventHandler(this.NavForm_Load);
            this.SizeChanged += new System.EventHandler(this.NavForm_SizeChanged);
            this.Shown += new System.EventHandler(this.NavForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NavForm_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.displayHolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalPixels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageDensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pixelHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pixelWidth)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FOVSpin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FOV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Speed)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.YOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.XOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.XScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.YScale)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.farClip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nearClip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FocalDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DepthOfField)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        public NavDisplay m_pDisplay;
        public unsafe CNavInfo* m_pInfo;
        public unsafe CCPServices* m_pHost;
        public unsafe CArDoc* m_pDoc;
        public uint m_SlideStart;
        public uint m_SlideMax;
        public uint m_mSecSlide;
        public float m_Delay;
        public int m_Initialized;
        public System.Drawing.Point m_MouseLocation;
        public int m_bButton;
        public int m_bIgnore;
        public int m_bRegion;
        public int m_bDragRegion;
        public int m_Frame;
        public System.Collections.ArrayList m_pOpenNavForms;
        public FarmJob m_pFarmJob;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStrip ShowRendering;
        private System.Windows.Forms.PictureBox displayHolder;
        private System.Windows.Forms.ToolStripButton Raytrace;
        private System.Windows.Forms.ComboBox MotionDropdown;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.NumericUpDown totalPixels;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label pageWidthLabel;
        private System.Windows.Forms.Label pixelWidthLabel;
        private System.Windows.Forms.RadioButton radioPrint;
        private System.Windows.Forms.Label pageHeightLabel;
        private System.Windows.Forms.Label pixelHeightLabel;
        private System.Windows.Forms.Label pageUnitsLabel;
        private System.Windows.Forms.RadioButton radioViewport;
        private System.Windows.Forms.Label totalPixelsLabel;
        public System.Windows.Forms.NumericUpDown pageDensity;
        public System.Windows.Forms.NumericUpDown pageHeight;
        public System.Windows.Forms.NumericUpDown pixelHeight;
        private System.Windows.Forms.ComboBox pageUnits;
        public System.Windows.Forms.NumericUpDown pageWidth;
        private System.Windows.Forms.RadioButton radioPixels;
        public System.Windows.Forms.NumericUpDown pixelWidth;
        private System.Windows.Forms.Label pageDensityLabel;
        private System.Windows.Forms.ComboBox Projection;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton GetCurrentView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton SetCurrentView;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helloToolStripMenuItem;
        private System.Windows.Forms.Label SpeedVal;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ToolStripComboBox NamedViewList;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton NamedViews;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolStripButton Slides;
        private System.ComponentModel.BackgroundWorker backgroundWorker2;
        private System.Windows.Forms.Timer slideTimer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton buttonSunStudy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private SlideShowForm pSlideForm;
        private System.Windows.Forms.ToolStripButton Batch;
        private SunStudy pSunStudy;
        private BatchForm m_pBatchForm;
        private System.Windows.Forms.TabControl panel1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TrackBar FOV;
        private System.Windows.Forms.TrackBar Speed;
        private System.Windows.Forms.TabPage tabPage3;
        public System.Windows.Forms.NumericUpDown FocalDistance;
        public System.Windows.Forms.NumericUpDown DepthOfField;
        private System.Windows.Forms.Label FocalDistanceLabel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown YOffset;
        private System.Windows.Forms.NumericUpDown XOffset;
        private System.Windows.Forms.Label YOffsetLbl;
        private System.Windows.Forms.Label YScaleLbl;
        private System.Windows.Forms.Label XOffsetLbl;
        private System.Windows.Forms.Label XScaleLbl;
        private System.Windows.Forms.NumericUpDown XScale;
        private System.Windows.Forms.NumericUpDown YScale;
        private System.Windows.Forms.CheckBox checkImage;
        public System.Windows.Forms.Button imageButton;
        private System.Windows.Forms.CheckBox FixAspect;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ComboBox Display;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ToolStripButton Farm;
        private System.Windows.Forms.OpenFileDialog openFileDialog2;
        private System.Windows.Forms.CheckBox RenderRegion;
        private System.Windows.Forms.Button selectRegion;
        private System.Drawing.Rectangle regionRectangle;
        private System.Drawing.Point regionStartPoint;
        public float rStartX;
        public float rStopX;
        public float rStartY;
        public float rStopY;
        private System.Windows.Forms.ToolStripButton Animation;
        private Animation pAnimation;
        private System.Windows.Forms.Timer animationTimer;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.NumericUpDown farClip;
        public System.Windows.Forms.NumericUpDown nearClip;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem exportValbeLiaModelFileToolStripMenuItem;
        private string backgroundPath;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.NumericUpDown FOVSpin;
        private System.Windows.Forms.ToolStripButton Cloud;

        public unsafe void SizeDisplay() {
            if (null == m_pInfo) {
                return;
            }

            float AR = (float)(1.0 / Aspect());
            float fPage = (float)displayHolder.Width / (float)displayHolder.Height;
            if (AR > fPage) {
                m_pDisplay.Height = (int)((float)displayHolder.Width / AR);
                m_pDisplay.Width = displayHolder.Width;
            }
            else {
                m_pDisplay.Width = (int)((float)displayHolder.Height * AR);
                m_pDisplay.Height = displayHolder.Height;
            }
        }

        private void display_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            m_bButton = (e.Button == System.Windows.Forms.MouseButtons.Left) ? 1 : 2;
            m_MouseLocation = e.Location;


            if (m_bRegion != 0 && m_bButton == 1 && m_pDisplay.Cursor == System.Windows.Forms.Cursors.Cross) {
                m_bDragRegion = 1;

                System.Windows.Forms.Control parent = sender as System.Windows.Forms.Control;
                System.Drawing.Point p2 = new System.Drawing.Point(e.X, e.Y);
                regionStartPoint = parent.PointToScreen(p2);

                regionRectangle = new System.Drawing.Rectangle(regionStartPoint.X, regionStartPoint.Y, 0, 0);
            }
        }

        private void display_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
            Draw();
        }

        private void display_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
        }

        public unsafe void AddView(char* pName) {
            NamedViewList.Items.Add(new string(pName));
        }

        private void Speed_Enter(object sender, System.EventArgs e) {
            if (m_pDisplay != null)
                m_pDisplay.Focus();
        }

        private void FOV_Enter(object sender, System.EventArgs e) {
            if (m_pDisplay != null)
                m_pDisplay.Focus();
        }

        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e) {
            Draw();
            m_pDisplay.Refresh();
        }

        private void backgroundWorker2_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
        }

        private void NamedViewList_Click(object sender, System.EventArgs e) {
        }

        unsafe private void Farm_Batch() {
            using (FarmBatchForm FBForm = new LanmeZo.FarmBatchForm()) {
                FBForm.m_pFarmJob = m_pFarmJob;
                FBForm.m_pHost = m_pHost;
                FBForm.m_pInfo = m_pInfo;
                FBForm.m_pBatchForm = m_pBatchForm;
                FBForm.dWidth = m_pDisplay.Width;
                FBForm.dHeight = m_pDisplay.Height;
                FBForm.m_pDoc = m_pDoc;

                FBForm.ShowDialog(this);
            }
        }


        private void Region_Click(object sender, System.EventArgs e) {
            m_pDisplay.Cursor = System.Windows.Forms.Cursors.Cross;
            this.toolStrip1.Enabled = false;
            this.panel1.Enabled = false;

            m_bRegion = 1;
        }

        private void RenderRegion_CheckedChanged(object sender, System.EventArgs e) {
            this.Draw();
            this.selectRegion.Enabled = this.RenderRegion.Checked;
        }

        private void NavForm_Load(object sender, System.EventArgs e) {
            WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
        }

        // Plays the animation's camera path: one frame each tick, shown as a first preview pass.
        private void animationTimer_Tick(object sender, System.EventArgs e) {
            if (m_AnimationFrames == null || m_Frame >= m_AnimationFrames.Count) {
                animationTimer.Stop();
                return;
            }
            m_pView = m_AnimationFrames[m_Frame++];
            Restart();
        }
    } // end class
} // end namespace
