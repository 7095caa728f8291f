/*
 * Runs the WalkAbout window: a toolbar, a tabbed settings panel for motion, projection,
 * resolution, background image and depth of field, and a picture box that frames the render
 * display. The native info, host and document pointers sit in public fields that SizeDisplay and
 * Farm_Batch read. Mouse presses on the display store the button and position in shared fields.
 * Paint and background-worker progress both redraw through Draw. Disposal runs cnp before the base
 * Form cleanup.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanmeZo
{
	public partial class NavForm : System.Windows.Forms.Form
	{
		#region GLOBAL_NAV_FORM_VARIABLES
		public NavDisplay m_pDisplay;
        /// <summary>
        /// SizeDisplay returns early while this is null, so it must be assigned before the display
        /// can be resized to fit.
        /// </summary>
        public unsafe CNavInfo* m_pInfo;
        public unsafe CCPServices* m_pHost;
        public unsafe CArDoc* m_pDoc;

        public UInt32 m_SlideStart;
        public UInt32 m_SlideMax;
        public UInt32 m_mSecSlide;
        public float m_Delay;

        public int m_Initialized;
        /// <summary>
        /// Position of the last mouse press on the display, as reported by display_MouseDown.
        /// </summary>
        public System.Drawing.Point m_MouseLocation;
        /// <summary>
        /// Holds 1 after a left press, 2 after any other button and 0 after release; the
        /// constructor's MouseButtons.None also has the value 0.
        /// </summary>
        public int m_bButton;
        public int m_bIgnore;
        private ToolStrip ShowRendering;
        public ArrayList m_pOpenNavForms;

        /// <summary>
        /// Passed to FarmBatchForm in Farm_Batch and disposed by cnp when it is not null.
        /// </summary>
        public FarmJob m_pFarmJob;
        #endregion

        #region FORM_VARIABLES
        private PictureBox displayHolder;
		private ToolStripButton Raytrace;
        private Label label1;
        public NumericUpDown totalPixels;
        private Label pageWidthLabel;
        private Label pixelWidthLabel;
        private RadioButton radioPrint;
        private Label pageHeightLabel;
        private Label pixelHeightLabel;
        private Label pageUnitsLabel;
        private RadioButton radioViewport;
        private Label totalPixelsLabel;
        public NumericUpDown pageDensity;
        public NumericUpDown pageHeight;
        public NumericUpDown pixelHeight;
        private ComboBox pageUnits;
        public NumericUpDown pageWidth;
        private RadioButton radioPixels;
        public NumericUpDown pixelWidth;
        private Label pageDensityLabel;
        private ComboBox Projection;
        private ToolStripButton SetCurrentView;
        private Label label2;
        private Label label3;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton1;
        private ToolStripButton GetCurrentView;
        private ToolStripSeparator toolStripSeparator2;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem testToolStripMenuItem;
        private ToolStripMenuItem helloToolStripMenuItem;
        private Label SpeedVal;
        private ToolStrip toolStrip1;
        private ComboBox MotionDropdown;
        private Label label4;
        private ToolStripButton toolStripButton4;
        private Timer timer1;
        private ToolStripComboBox NamedViewList;
        private ToolStripLabel toolStripLabel1;
        private ToolStripButton NamedViews;
        private Label label5;
        private Label FOVLabel;
        private ToolStripButton Slides;
        private BackgroundWorker backgroundWorker1;
        private System.ComponentModel.BackgroundWorker backgroundWorker2;
        private System.Windows.Forms.Timer slideTimer;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton buttonSunStudy;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton Batch;
        private TabControl panel1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TrackBar FOV;
        private TrackBar Speed;
        private TabPage tabPage3;
        public NumericUpDown FocalDistance;
        public NumericUpDown DepthOfField;
        private Label FocalDistanceLabel;
        private Label label7;
        private Label label6;
        private NumericUpDown YOffset;
        private NumericUpDown XOffset;
        private Label YOffsetLbl;
        private Label YScaleLbl;
        private Label XOffsetLbl;
        private Label XScaleLbl;
        private NumericUpDown XScale;
        private NumericUpDown YScale;
        private CheckBox checkImage;
        public Button imageButton;
        private CheckBox FixAspect;
        private Label label8;
        private OpenFileDialog openFileDialog1;
        private ComboBox Display;
        private Label label9;
        private ToolStripButton Farm;
        private OpenFileDialog openFileDialog2;

        #endregion 

        private System.ComponentModel.IContainer components;
        SlideShowForm pSlideForm;

        #region NAV_FORM_CLASS_VARIABLES
        SunStudy pSunStudy;
        BatchForm m_pBatchForm;
	
		#endregion

		#region NAV_FORM_CLASS_FUNCTIONS

		#region CONSTRUCTION_AND_DESTRUCTION

		public NavForm()
		{
			// If any setup step throws, the partly built form is disposed and the exception is
			// rethrown.
			try
			{
				InitializeComponent();
				m_Initialized = 0;
				m_bButton = (int)MouseButtons.None;
				// These ranges replace the designer's page limits of 16 to 16000. The designer's
				// value of 16 still lies inside 0 to 1000, so no clamping occurs.
				pageWidth.Minimum = new decimal(0);
				pageWidth.Maximum = new decimal(1000);
				pageWidth.DecimalPlaces = 2;
				pageHeight.Minimum = new decimal(0);
				pageHeight.Maximum = new decimal(1000);
				pageHeight.DecimalPlaces = 2;
                // Lowers the designer minimum of 50 so that a density of 0 can be entered.
                pageDensity.Minimum = (decimal)0;
                int maxPixels = 10000;
                // Only the pixel height is capped at 10000; pixelWidth keeps the designer maximum
                // of 16000.
                pixelHeight.Maximum = (decimal)maxPixels;
				// Order sets the indices: 0 is Inches and 1 is Centimeters.
				pageUnits.Items.Add("Inches");
				pageUnits.Items.Add("Centimeters");
				// With three decimals and a 0.01 step, the strength runs from 0 to 10 instead of
				// the designer's 2 decimals and step of 1.
				DepthOfField.DecimalPlaces = 3;
                DepthOfField.Increment = (decimal)(0.01);
                DepthOfField.Maximum = new decimal(10);
                FocalDistance.Maximum = (decimal)100000000;
                FocalDistance.Enabled = true;
                toolStrip1.Visible = true;
                toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
                toolStrip1.Renderer = new ToolStripProfessionalRenderer(new ToolstripColors());

                // Widens the background offsets from the designer range of 0 to 1 to -1000 to
                // 1000.
                XOffset.Maximum = new decimal(1000);
                XOffset.Minimum = new decimal(-1000);
                YOffset.Maximum = new decimal(1000);
                YOffset.Minimum = new decimal(-1000);
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
        }

		/// Clean up any resources being used.
		/// </summary>
		private void cnp() 
		{
			// The container owns the timers and context menu created with this.components, so
			// disposing it releases them together.
			if(components != null) 
			{
				components.Dispose();
			}
			if (m_pFarmJob != null)
				m_pFarmJob.Dispose();
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NavForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.Batch = new System.Windows.Forms.ToolStripButton();
            this.buttonSunStudy = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.Slides = new System.Windows.Forms.ToolStripButton();
            this.Farm = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.GetCurrentView = new System.Windows.Forms.ToolStripButton();
            this.SetCurrentView = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.NamedViews = new System.Windows.Forms.ToolStripButton();
            this.Raytrace = new System.Windows.Forms.ToolStripButton();
            this.NamedViewList = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.displayHolder = new System.Windows.Forms.PictureBox();
            this.FOVLabel = new System.Windows.Forms.Label();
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
            this.FocalDistance = new System.Windows.Forms.NumericUpDown();
            this.DepthOfField = new System.Windows.Forms.NumericUpDown();
            this.FocalDistanceLabel = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.toolStrip1.SuspendLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.FOV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Speed)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.YOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.XOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.XScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.YScale)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FocalDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DepthOfField)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Batch,
            this.buttonSunStudy,
            this.toolStripSeparator4,
            this.Slides,
            this.Farm,
            this.toolStripSeparator3,
            this.GetCurrentView,
            this.SetCurrentView,
            this.toolStripSeparator2,
            this.NamedViews,
            this.Raytrace,
            this.NamedViewList,
            this.toolStripLabel1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(805, 36);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "Show Raytrace Window...";
            // 
            // Batch
            // 
            this.Batch.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.Batch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Batch.Image = ((System.Drawing.Image)(resources.GetObject("Batch.Image")));
            this.Batch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Batch.Name = "Batch";
            this.Batch.Size = new System.Drawing.Size(23, 33);
            this.Batch.Text = "Batch...";
            this.Batch.Click += new System.EventHandler(this.Batch_Click);
            // 
            // buttonSunStudy
            // 
            this.buttonSunStudy.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.buttonSunStudy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonSunStudy.Image = ((System.Drawing.Image)(resources.GetObject("buttonSunStudy.Image")));
            this.buttonSunStudy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonSunStudy.Name = "buttonSunStudy";
            this.buttonSunStudy.Size = new System.Drawing.Size(23, 33);
            this.buttonSunStudy.Text = "Sun Study...";
            this.buttonSunStudy.Click += new System.EventHandler(this.SunStudy_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 36);
            // 
            // Slides
            // 
            this.Slides.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.Slides.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Slides.Image = ((System.Drawing.Image)(resources.GetObject("Slides.Image")));
            this.Slides.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Slides.Name = "Slides";
            this.Slides.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Slides.Size = new System.Drawing.Size(23, 33);
            this.Slides.Text = "3D Slide Show Animation";
            this.Slides.Click += new System.EventHandler(this.Slides_Click);
            // 
            // Farm
            // 
            this.Farm.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.Farm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Farm.Image = ((System.Drawing.Image)(resources.GetObject("Farm.Image")));
            this.Farm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Farm.Name = "Farm";
            this.Farm.Size = new System.Drawing.Size(23, 33);
            this.Farm.Text = "Farm...";
            this.Farm.Click += new System.EventHandler(this.Farm_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 36);
            // 
            // GetCurrentView
            // 
            this.GetCurrentView.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.GetCurrentView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.GetCurrentView.Image = ((System.Drawing.Image)(resources.GetObject("GetCurrentView.Image")));
            this.GetCurrentView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.GetCurrentView.Name = "GetCurrentView";
            this.GetCurrentView.Size = new System.Drawing.Size(23, 33);
            this.GetCurrentView.Text = "Get Current View";
            this.GetCurrentView.ToolTipText = "Get Current AutoCAD Viewport";
            this.GetCurrentView.Click += new System.EventHandler(this.GetCurrentView_Click);
            // 
            // SetCurrentView
            // 
            this.SetCurrentView.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.SetCurrentView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SetCurrentView.Image = ((System.Drawing.Image)(resources.GetObject("SetCurrentView.Image")));
            this.SetCurrentView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SetCurrentView.Name = "SetCurrentView";
            this.SetCurrentView.Size = new System.Drawing.Size(23, 33);
            this.SetCurrentView.Text = "toolStripButton2";
            this.SetCurrentView.ToolTipText = "Set Current AutoCAD Viewport";
            this.SetCurrentView.Click += new System.EventHandler(this.SetCurrentView_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 36);
            // 
            // NamedViews
            // 
            this.NamedViews.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.NamedViews.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.NamedViews.Image = ((System.Drawing.Image)(resources.GetObject("NamedViews.Image")));
            this.NamedViews.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.NamedViews.Name = "NamedViews";
            this.NamedViews.Size = new System.Drawing.Size(23, 33);
            this.NamedViews.Text = "toolStripButton1";
            this.NamedViews.ToolTipText = "Save Current View...";
            this.NamedViews.Click += new System.EventHandler(this.NamedViews_Click);
            // 
            // Raytrace
            // 
            this.Raytrace.AutoSize = false;
            this.Raytrace.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Raytrace.Image = ((System.Drawing.Image)(resources.GetObject("Raytrace.Image")));
            this.Raytrace.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Raytrace.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Raytrace.Name = "Raytrace";
            this.Raytrace.Size = new System.Drawing.Size(60, 32);
            this.Raytrace.Text = "Start Raytracing";
            this.Raytrace.ToolTipText = "Render WalkAbout Viewport";
            this.Raytrace.Click += new System.EventHandler(this.Raytrace_Click);
            // 
            // NamedViewList
            // 
            this.NamedViewList.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.NamedViewList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.NamedViewList.Name = "NamedViewList";
            this.NamedViewList.Size = new System.Drawing.Size(150, 36);
            this.NamedViewList.Sorted = true;
            this.NamedViewList.SelectedIndexChanged += new System.EventHandler(this.NamedViewList_SelectedIndexChanged);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(33, 33);
            this.toolStripLabel1.Text = "View:";
            // 
            // displayHolder
            // 
            this.displayHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.displayHolder.BackColor = System.Drawing.Color.Transparent;
            this.displayHolder.Location = new System.Drawing.Point(0, 37);
            this.displayHolder.Name = "displayHolder";
            this.displayHolder.Size = new System.Drawing.Size(534, 487);
            this.displayHolder.TabIndex = 1;
            this.displayHolder.TabStop = false;
            this.displayHolder.Visible = false;
            // 
            // FOVLabel
            // 
            this.FOVLabel.Location = new System.Drawing.Point(214, 101);
            this.FOVLabel.Name = "FOVLabel";
            this.FOVLabel.Size = new System.Drawing.Size(35, 23);
            this.FOVLabel.TabIndex = 80;
            this.FOVLabel.Text = "0.00";
            this.FOVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MotionDropdown
            // 
            this.MotionDropdown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MotionDropdown.FormattingEnabled = true;
            this.MotionDropdown.Items.AddRange(new object[] {
            "Walkthrough",
            "Flyover"});
            this.MotionDropdown.Location = new System.Drawing.Point(117, 32);
            this.MotionDropdown.Name = "MotionDropdown";
            this.MotionDropdown.Size = new System.Drawing.Size(132, 21);
            this.MotionDropdown.TabIndex = 78;
            this.MotionDropdown.SelectedIndexChanged += new System.EventHandler(this.MotionDropdown_SelectedIndexChanged);
            // 
            // SpeedVal
            // 
            this.SpeedVal.Location = new System.Drawing.Point(214, 59);
            this.SpeedVal.Name = "SpeedVal";
            this.SpeedVal.Size = new System.Drawing.Size(35, 23);
            this.SpeedVal.TabIndex = 77;
            this.SpeedVal.Text = "0.00";
            this.SpeedVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(14, 58);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 23);
            this.label5.TabIndex = 76;
            this.label5.Text = "Increment:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(7, 101);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 23);
            this.label3.TabIndex = 76;
            this.label3.Text = "Field of View:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Projection
            // 
            this.Projection.FormattingEnabled = true;
            this.Projection.Items.AddRange(new object[] {
            "Perspective",
            "Two-point Perspective",
            "Panorama"});
            this.Projection.Location = new System.Drawing.Point(117, 143);
            this.Projection.Name = "Projection";
            this.Projection.Size = new System.Drawing.Size(132, 21);
            this.Projection.TabIndex = 75;
            this.Projection.SelectedIndexChanged += new System.EventHandler(this.Projection_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.DarkBlue;
            this.label1.Location = new System.Drawing.Point(4, 218);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 70;
            this.label1.Text = "Resolution";
            // 
            // totalPixels
            // 
            this.totalPixels.Increment = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.totalPixels.Location = new System.Drawing.Point(166, 266);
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
            this.totalPixels.Size = new System.Drawing.Size(83, 20);
            this.totalPixels.TabIndex = 55;
            this.totalPixels.Value = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.totalPixels.ValueChanged += new System.EventHandler(this.totalPixels_ValueChanged);
            // 
            // pageWidthLabel
            // 
            this.pageWidthLabel.Enabled = false;
            this.pageWidthLabel.Location = new System.Drawing.Point(63, 392);
            this.pageWidthLabel.Name = "pageWidthLabel";
            this.pageWidthLabel.Size = new System.Drawing.Size(24, 23);
            this.pageWidthLabel.TabIndex = 59;
            this.pageWidthLabel.Text = "X:";
            this.pageWidthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pixelWidthLabel
            // 
            this.pixelWidthLabel.Enabled = false;
            this.pixelWidthLabel.Location = new System.Drawing.Point(63, 311);
            this.pixelWidthLabel.Name = "pixelWidthLabel";
            this.pixelWidthLabel.Size = new System.Drawing.Size(24, 23);
            this.pixelWidthLabel.TabIndex = 58;
            this.pixelWidthLabel.Text = "X:";
            this.pixelWidthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // radioPrint
            // 
            this.radioPrint.AutoSize = true;
            this.radioPrint.Location = new System.Drawing.Point(14, 348);
            this.radioPrint.Name = "radioPrint";
            this.radioPrint.Size = new System.Drawing.Size(46, 17);
            this.radioPrint.TabIndex = 54;
            this.radioPrint.Text = "Print";
            this.radioPrint.UseVisualStyleBackColor = true;
            this.radioPrint.Click += new System.EventHandler(this.radioPrint_CheckedChanged);
            // 
            // pageHeightLabel
            // 
            this.pageHeightLabel.Enabled = false;
            this.pageHeightLabel.Location = new System.Drawing.Point(162, 392);
            this.pageHeightLabel.Name = "pageHeightLabel";
            this.pageHeightLabel.Size = new System.Drawing.Size(18, 23);
            this.pageHeightLabel.TabIndex = 61;
            this.pageHeightLabel.Text = "Y:";
            this.pageHeightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pixelHeightLabel
            // 
            this.pixelHeightLabel.Enabled = false;
            this.pixelHeightLabel.Location = new System.Drawing.Point(162, 311);
            this.pixelHeightLabel.Name = "pixelHeightLabel";
            this.pixelHeightLabel.Size = new System.Drawing.Size(18, 23);
            this.pixelHeightLabel.TabIndex = 60;
            this.pixelHeightLabel.Text = "Y:";
            this.pixelHeightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pageUnitsLabel
            // 
            this.pageUnitsLabel.Location = new System.Drawing.Point(63, 368);
            this.pageUnitsLabel.Name = "pageUnitsLabel";
            this.pageUnitsLabel.Size = new System.Drawing.Size(80, 23);
            this.pageUnitsLabel.TabIndex = 62;
            this.pageUnitsLabel.Text = "Units:";
            this.pageUnitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // radioViewport
            // 
            this.radioViewport.AutoSize = true;
            this.radioViewport.Location = new System.Drawing.Point(14, 243);
            this.radioViewport.Name = "radioViewport";
            this.radioViewport.Size = new System.Drawing.Size(66, 17);
            this.radioViewport.TabIndex = 53;
            this.radioViewport.Text = "Viewport";
            this.radioViewport.UseVisualStyleBackColor = true;
            this.radioViewport.Click += new System.EventHandler(this.radioViewport_CheckedChanged);
            // 
            // totalPixelsLabel
            // 
            this.totalPixelsLabel.Location = new System.Drawing.Point(45, 263);
            this.totalPixelsLabel.Name = "totalPixelsLabel";
            this.totalPixelsLabel.Size = new System.Drawing.Size(115, 23);
            this.totalPixelsLabel.TabIndex = 57;
            this.totalPixelsLabel.Text = "Total Pixels:";
            this.totalPixelsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pageDensity
            // 
            this.pageDensity.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.pageDensity.Location = new System.Drawing.Point(186, 421);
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
            this.pageDensity.Size = new System.Drawing.Size(63, 20);
            this.pageDensity.TabIndex = 65;
            this.pageDensity.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.pageDensity.ValueChanged += new System.EventHandler(this.pageDensity_ValueChanged);
            // 
            // pageHeight
            // 
            this.pageHeight.Enabled = false;
            this.pageHeight.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pageHeight.Location = new System.Drawing.Point(186, 395);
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
            this.pageHeight.Size = new System.Drawing.Size(63, 20);
            this.pageHeight.TabIndex = 67;
            this.pageHeight.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.pageHeight.ValueChanged += new System.EventHandler(this.pageHeight_ValueChanged);
            // 
            // pixelHeight
            // 
            this.pixelHeight.Enabled = false;
            this.pixelHeight.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pixelHeight.Location = new System.Drawing.Point(185, 314);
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
            this.pixelHeight.Size = new System.Drawing.Size(63, 20);
            this.pixelHeight.TabIndex = 66;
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
            this.pageUnits.Location = new System.Drawing.Point(150, 368);
            this.pageUnits.Name = "pageUnits";
            this.pageUnits.Size = new System.Drawing.Size(99, 21);
            this.pageUnits.TabIndex = 68;
            this.pageUnits.SelectedIndexChanged += new System.EventHandler(this.pageUnits_SelectedIndexChanged);
            // 
            // pageWidth
            // 
            this.pageWidth.Enabled = false;
            this.pageWidth.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pageWidth.Location = new System.Drawing.Point(93, 395);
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
            this.pageWidth.Size = new System.Drawing.Size(63, 20);
            this.pageWidth.TabIndex = 63;
            this.pageWidth.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.pageWidth.ValueChanged += new System.EventHandler(this.pageWidth_ValueChanged);
            // 
            // radioPixels
            // 
            this.radioPixels.AutoSize = true;
            this.radioPixels.Checked = true;
            this.radioPixels.Location = new System.Drawing.Point(14, 290);
            this.radioPixels.Name = "radioPixels";
            this.radioPixels.Size = new System.Drawing.Size(52, 17);
            this.radioPixels.TabIndex = 52;
            this.radioPixels.TabStop = true;
            this.radioPixels.Text = "Pixels";
            this.radioPixels.UseVisualStyleBackColor = true;
            this.radioPixels.Click += new System.EventHandler(this.radioPixels_CheckedChanged);
            // 
            // pixelWidth
            // 
            this.pixelWidth.Enabled = false;
            this.pixelWidth.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pixelWidth.Location = new System.Drawing.Point(93, 314);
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
            this.pixelWidth.Size = new System.Drawing.Size(63, 20);
            this.pixelWidth.TabIndex = 64;
            this.pixelWidth.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.pixelWidth.ValueChanged += new System.EventHandler(this.pixelWidth_ValueChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(11, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 23);
            this.label4.TabIndex = 56;
            this.label4.Text = "Motion:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(14, 143);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(97, 23);
            this.label2.TabIndex = 56;
            this.label2.Text = "Projection:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pageDensityLabel
            // 
            this.pageDensityLabel.Location = new System.Drawing.Point(114, 421);
            this.pageDensityLabel.Name = "pageDensityLabel";
            this.pageDensityLabel.Size = new System.Drawing.Size(66, 23);
            this.pageDensityLabel.TabIndex = 56;
            this.pageDensityLabel.Text = "Density:";
            this.pageDensityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.testToolStripMenuItem,
            this.helloToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(109, 48);
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
            this.testToolStripMenuItem.Text = "Test";
            // 
            // helloToolStripMenuItem
            // 
            this.helloToolStripMenuItem.Name = "helloToolStripMenuItem";
            this.helloToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
            this.helloToolStripMenuItem.Text = "Hello";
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
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.tabPage1);
            this.panel1.Controls.Add(this.tabPage2);
            this.panel1.Controls.Add(this.tabPage3);
            this.panel1.Location = new System.Drawing.Point(540, 39);
            this.panel1.Name = "panel1";
            this.panel1.SelectedIndex = 0;
            this.panel1.Size = new System.Drawing.Size(265, 485);
            this.panel1.TabIndex = 4;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.FOV);
            this.tabPage1.Controls.Add(this.Display);
            this.tabPage1.Controls.Add(this.MotionDropdown);
            this.tabPage1.Controls.Add(this.pageDensityLabel);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.FOVLabel);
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
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(257, 459);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Main";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // FOV
            // 
            this.FOV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FOV.AutoSize = false;
            this.FOV.Location = new System.Drawing.Point(117, 100);
            this.FOV.Maximum = 150;
            this.FOV.Minimum = 5;
            this.FOV.Name = "FOV";
            this.FOV.Size = new System.Drawing.Size(100, 28);
            this.FOV.TabIndex = 81;
            this.FOV.TickFrequency = 15;
            this.FOV.Value = 15;
            this.FOV.Scroll += new System.EventHandler(this.FOV_Scroll);
            // 
            // Display
            // 
            this.Display.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Display.FormattingEnabled = true;
            this.Display.Items.AddRange(new object[] {
            "Shaded",
            "Wireframe"});
            this.Display.Location = new System.Drawing.Point(117, 6);
            this.Display.Name = "Display";
            this.Display.Size = new System.Drawing.Size(132, 21);
            this.Display.TabIndex = 78;
            this.Display.SelectedIndexChanged += new System.EventHandler(this.Display_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(97, 23);
            this.label9.TabIndex = 56;
            this.label9.Text = "Display:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Speed
            // 
            this.Speed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Speed.AutoSize = false;
            this.Speed.Location = new System.Drawing.Point(117, 58);
            this.Speed.Maximum = 300;
            this.Speed.Minimum = 1;
            this.Speed.Name = "Speed";
            this.Speed.Size = new System.Drawing.Size(100, 28);
            this.Speed.TabIndex = 79;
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
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(257, 459);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Background";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // FixAspect
            // 
            this.FixAspect.AutoSize = true;
            this.FixAspect.Location = new System.Drawing.Point(236, 190);
            this.FixAspect.Name = "FixAspect";
            this.FixAspect.Size = new System.Drawing.Size(15, 14);
            this.FixAspect.TabIndex = 57;
            this.FixAspect.UseVisualStyleBackColor = true;
            this.FixAspect.CheckedChanged += new System.EventHandler(this.FixAspect_CheckedChanged);
            // 
            // checkImage
            // 
            this.checkImage.AutoSize = true;
            this.checkImage.Location = new System.Drawing.Point(7, 11);
            this.checkImage.Name = "checkImage";
            this.checkImage.Size = new System.Drawing.Size(116, 17);
            this.checkImage.TabIndex = 56;
            this.checkImage.Text = "Background Image";
            this.checkImage.UseVisualStyleBackColor = true;
            this.checkImage.CheckedChanged += new System.EventHandler(this.checkImage_CheckedChanged);
            // 
            // imageButton
            // 
            this.imageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.imageButton.Location = new System.Drawing.Point(6, 50);
            this.imageButton.Name = "imageButton";
            this.imageButton.Size = new System.Drawing.Size(159, 120);
            this.imageButton.TabIndex = 55;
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
            this.YOffset.Location = new System.Drawing.Point(191, 287);
            this.YOffset.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.YOffset.Name = "YOffset";
            this.YOffset.Size = new System.Drawing.Size(60, 20);
            this.YOffset.TabIndex = 51;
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
            this.XOffset.Location = new System.Drawing.Point(191, 261);
            this.XOffset.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.XOffset.Name = "XOffset";
            this.XOffset.Size = new System.Drawing.Size(60, 20);
            this.XOffset.TabIndex = 54;
            this.XOffset.ValueChanged += new System.EventHandler(this.XOffset_ValueChanged);
            // 
            // YOffsetLbl
            // 
            this.YOffsetLbl.Location = new System.Drawing.Point(118, 289);
            this.YOffsetLbl.Name = "YOffsetLbl";
            this.YOffsetLbl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.YOffsetLbl.Size = new System.Drawing.Size(67, 18);
            this.YOffsetLbl.TabIndex = 42;
            this.YOffsetLbl.Text = "YOffset:";
            this.YOffsetLbl.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // YScaleLbl
            // 
            this.YScaleLbl.Location = new System.Drawing.Point(118, 238);
            this.YScaleLbl.Name = "YScaleLbl";
            this.YScaleLbl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.YScaleLbl.Size = new System.Drawing.Size(67, 18);
            this.YScaleLbl.TabIndex = 41;
            this.YScaleLbl.Text = "YScale:";
            this.YScaleLbl.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // XOffsetLbl
            // 
            this.XOffsetLbl.Location = new System.Drawing.Point(118, 263);
            this.XOffsetLbl.Name = "XOffsetLbl";
            this.XOffsetLbl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.XOffsetLbl.Size = new System.Drawing.Size(67, 18);
            this.XOffsetLbl.TabIndex = 43;
            this.XOffsetLbl.Text = "XOffset:";
            this.XOffsetLbl.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(66, 190);
            this.label8.Name = "label8";
            this.label8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label8.Size = new System.Drawing.Size(165, 18);
            this.label8.TabIndex = 46;
            this.label8.Text = "Maintain Aspect Ratio";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // XScaleLbl
            // 
            this.XScaleLbl.Location = new System.Drawing.Point(118, 212);
            this.XScaleLbl.Name = "XScaleLbl";
            this.XScaleLbl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.XScaleLbl.Size = new System.Drawing.Size(67, 18);
            this.XScaleLbl.TabIndex = 46;
            this.XScaleLbl.Text = "XScale:";
            this.XScaleLbl.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // XScale
            // 
            this.XScale.DecimalPlaces = 3;
            this.XScale.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.XScale.Location = new System.Drawing.Point(191, 210);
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
            this.XScale.Size = new System.Drawing.Size(60, 20);
            this.XScale.TabIndex = 53;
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
            this.YScale.Location = new System.Drawing.Point(191, 236);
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
            this.YScale.Size = new System.Drawing.Size(60, 20);
            this.YScale.TabIndex = 50;
            this.YScale.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.YScale.ValueChanged += new System.EventHandler(this.YScale_ValueChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.FocalDistance);
            this.tabPage3.Controls.Add(this.DepthOfField);
            this.tabPage3.Controls.Add(this.FocalDistanceLabel);
            this.tabPage3.Controls.Add(this.label7);
            this.tabPage3.Controls.Add(this.label6);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(257, 459);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Special FX";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // FocalDistance
            // 
            this.FocalDistance.DecimalPlaces = 2;
            this.FocalDistance.Location = new System.Drawing.Point(174, 63);
            this.FocalDistance.Name = "FocalDistance";
            this.FocalDistance.Size = new System.Drawing.Size(75, 20);
            this.FocalDistance.TabIndex = 89;
            this.FocalDistance.ValueChanged += new System.EventHandler(this.FocalDistance_ValueChanged);
            // 
            // DepthOfField
            // 
            this.DepthOfField.DecimalPlaces = 2;
            this.DepthOfField.Location = new System.Drawing.Point(184, 37);
            this.DepthOfField.Name = "DepthOfField";
            this.DepthOfField.Size = new System.Drawing.Size(64, 20);
            this.DepthOfField.TabIndex = 88;
            this.DepthOfField.ValueChanged += new System.EventHandler(this.DepthOfField_ValueChanged);
            // 
            // FocalDistanceLabel
            // 
            this.FocalDistanceLabel.Location = new System.Drawing.Point(46, 60);
            this.FocalDistanceLabel.Name = "FocalDistanceLabel";
            this.FocalDistanceLabel.Size = new System.Drawing.Size(122, 23);
            this.FocalDistanceLabel.TabIndex = 86;
            this.FocalDistanceLabel.Text = "Focal Distance:";
            this.FocalDistanceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(57, 34);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(121, 23);
            this.label7.TabIndex = 87;
            this.label7.Text = "Strength:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.DarkBlue;
            this.label6.Location = new System.Drawing.Point(3, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(87, 13);
            this.label6.TabIndex = 85;
            this.label6.Text = "Depth of Field";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.FileName = "openFileDialog2";
            this.openFileDialog2.Filter = "valbeLiaImage|*.valbeLiaImage";
            this.openFileDialog2.Multiselect = true;
            // 
            // NavForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(805, 525);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.displayHolder);
            this.Controls.Add(this.toolStrip1);
            this.Name = "NavForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WalkAbout";
            this.SizeChanged += new System.EventHandler(this.NavForm_SizeChanged);
            this.Shown += new System.EventHandler(this.NavForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NavForm_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.FocalDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DepthOfField)).EndInit();
            this.ResumeLayout(false);

        }

        public unsafe void SizeDisplay()
        {
            if (m_pInfo == null)
            {
                return;
            }

            // Fits the display inside displayHolder at the width-to-height ratio 1/Aspect(). For
            // example, with a 600x400 holder (ratio 1.5) and aspect 2.0, the width is wider, so
            // the display becomes 600x300. With aspect 1.0 it takes the other branch and becomes
            // 400x400.
            float aspect = (float)(1.0 / Aspect());
            float formAspect = (float)displayHolder.Width / (float)displayHolder.Height;

            if (aspect > formAspect)
            {
                m_pDisplay.Height = (int)((double)displayHolder.Width / aspect);
                m_pDisplay.Width  = displayHolder.Width;
            }
            else
            {
                m_pDisplay.Width  = (int)((double)displayHolder.Height * aspect);
                m_pDisplay.Height = displayHolder.Height;
            }
        }

        private void display_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
                m_bButton = 1;
            else
                m_bButton = 2;

            System.Drawing.Point point;
            point = e.Location;
            m_MouseLocation = point;
        }

        private void display_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_bButton = 0;
        }

        private void display_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Draw();
        }

        private void display_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        public unsafe void AddView(char* pName)
        {
            // Builds a managed string from the null-terminated characters at pName. Because the
            // list is Sorted, the new name lands in sorted position rather than at the end.
            NamedViewList.Items.Add(new string(pName));
        }

        private void Speed_Enter(object sender, EventArgs e)
        {
            // When the Speed trackbar takes focus, focus goes straight back to the display if one
            // exists.
            if (m_pDisplay != null)
            {
                m_pDisplay.Focus();
            }
        }

        private void FOV_Enter(object sender, EventArgs e)
        {
            if (m_pDisplay != null)
            {
                m_pDisplay.Focus();
            }
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Redraws the partial result and forces an immediate repaint instead of waiting for
            // the next paint message.
            Draw();
            m_pDisplay.Refresh();
        }

        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
        {

        }

        private void NamedViewList_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region NAV_FORM_FUNCTIONS
        private unsafe  void Farm_Batch()
        {
            // The dialog receives the same native pointers and farm job this form holds, along
            // with the display's current pixel size.
            FarmBatchForm dlg = new FarmBatchForm();
            try
            {
                dlg.m_pFarmJob = m_pFarmJob;
                dlg.m_pHost = m_pHost;
                dlg.m_pInfo = m_pInfo;
                dlg.m_pBatchForm = this.m_pBatchForm;
                dlg.dWidth = m_pDisplay.Width;
                dlg.dHeight = m_pDisplay.Height;
                dlg.m_pDoc = m_pDoc;
                dlg.ShowDialog(this);
            }
            finally
            {
                // ShowDialog does not dispose the form it shows, so the finally block releases the
                // dialog even if setup or the dialog throws.
                dlg.Dispose();
            }
        }

        DialogResult getImage()
        {
            // The filter is reset on every call, and RestoreDirectory restores the process's
            // current directory after the dialog closes. Callers read openFileDialog1.FileName
            // when the result is OK.
            openFileDialog1.Filter = "Image Files|*.jpg;*.png;*.tif;*.bmp";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;

            DialogResult ret = openFileDialog1.ShowDialog();
            return ret;
        }
        #endregion

        #endregion

        // Clean up any resources being used.
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // cnp runs before the base disposal; the finally block lets base.Dispose still run
                // if cnp throws.
                try
                {
                    cnp();
                }
                finally
                {
                    base.Dispose( true );
                }
            }
            else
            {
                // On the finalizer path, cnp is skipped and only the base class cleans up.
                base.Dispose( false );
            }
        }
        #endregion
	}
}
