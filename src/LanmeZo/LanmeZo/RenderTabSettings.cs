/*
 * Holds three pieces of WinForms UI: a render settings tab, a stack of collapsible panels, and an
 * object flags dialog. The tab copies the host document's render settings into its controls in
 * Reset and writes each user edit straight back through the Settings property. m_pHost must be set
 * before Reset or any edit, because Settings reads from it. WindowShadesControl stacks its child
 * panels top to bottom, and a WindowShadePanel that folds or unfolds asks that parent to restack.
 * ObjectProps and the tab share one pattern: m_bIgnore is raised while code fills controls, so
 * their change handlers skip the write-back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanmeZo
{
    public partial class tabRenderSettings : UserControl
    {
        /// <summary>
        /// Embedded form that fills RenderTabPanel; Reset hands it m_pHost and resets it as well.
        /// </summary>
        public RenderTabForm pRenderTabForm;
        /// <summary>
        /// Nonzero while code, not the user, is setting control values, so the change handlers
        /// leave the host settings untouched.
        /// </summary>
        public int m_bIgnore;
        public unsafe CCPServices* m_pHost;

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel RenderTabPanel;
        private System.Windows.Forms.CheckBox checkUseObjectColors;
        private System.Windows.Forms.CheckBox checkUseMaterials;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown Passes;
        private System.Windows.Forms.CheckBox checkUsePlants;
        private System.Windows.Forms.CheckBox Autosave;
        private System.Windows.Forms.NumericUpDown AutosavePasses;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label AutosaveFileName;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button Browse;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components;

        public tabRenderSettings()
        {
            try {
                // Raised during InitializeComponent so any change event fired while controls are
                // built cannot reach Settings, which needs m_pHost.
                m_bIgnore = 1;
                InitializeComponent();
                m_bIgnore = 0;

                pRenderTabForm = new RenderTabForm();
                this.RenderTabPanel.Controls.Add(pRenderTabForm);
            }
            catch {
                Dispose(true);
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            try {
                if (disposing == true) {
                    if (components != null) {
                        components.Dispose();
                    }
                }
            }
            finally {
                base.Dispose(disposing);
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label2 = new System.Windows.Forms.Label();
            this.RenderTabPanel = new System.Windows.Forms.Panel();
            this.checkUseObjectColors = new System.Windows.Forms.CheckBox();
            this.checkUseMaterials = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.Passes = new System.Windows.Forms.NumericUpDown();
            this.checkUsePlants = new System.Windows.Forms.CheckBox();
            this.Autosave = new System.Windows.Forms.CheckBox();
            this.AutosavePasses = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.AutosaveFileName = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.Browse = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.Passes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutosavePasses)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.DarkBlue;
            this.label2.Location = new System.Drawing.Point(3, 354);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 58;
            this.label2.Text = "More Settings";
            // 
            // RenderTabPanel
            // 
            this.RenderTabPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.RenderTabPanel.Location = new System.Drawing.Point(0, 3);
            this.RenderTabPanel.Name = "RenderTabPanel";
            this.RenderTabPanel.Size = new System.Drawing.Size(307, 338);
            this.RenderTabPanel.TabIndex = 57;
            // 
            // checkUseObjectColors
            // 
            this.checkUseObjectColors.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.checkUseObjectColors.AutoSize = true;
            this.checkUseObjectColors.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkUseObjectColors.Location = new System.Drawing.Point(133, 430);
            this.checkUseObjectColors.Name = "checkUseObjectColors";
            this.checkUseObjectColors.Size = new System.Drawing.Size(111, 17);
            this.checkUseObjectColors.TabIndex = 56;
            this.checkUseObjectColors.Text = "Use Object Colors";
            this.checkUseObjectColors.UseVisualStyleBackColor = true;
            this.checkUseObjectColors.CheckedChanged += new System.EventHandler(this.checkUseObjectColors_CheckedChanged);
            // 
            // checkUseMaterials
            // 
            this.checkUseMaterials.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.checkUseMaterials.AutoSize = true;
            this.checkUseMaterials.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkUseMaterials.Location = new System.Drawing.Point(154, 407);
            this.checkUseMaterials.Name = "checkUseMaterials";
            this.checkUseMaterials.Size = new System.Drawing.Size(90, 17);
            this.checkUseMaterials.TabIndex = 55;
            this.checkUseMaterials.Text = "Use Materials";
            this.checkUseMaterials.UseVisualStyleBackColor = true;
            this.checkUseMaterials.CheckedChanged += new System.EventHandler(this.checkUseMaterials_CheckedChanged);
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label5.Location = new System.Drawing.Point(4, 459);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(171, 23);
            this.label5.TabIndex = 51;
            this.label5.Text = "Passes:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Passes
            // 
            this.Passes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.Passes.Location = new System.Drawing.Point(181, 462);
            this.Passes.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.Passes.Name = "Passes";
            this.Passes.Size = new System.Drawing.Size(63, 20);
            this.Passes.TabIndex = 52;
            this.Passes.ValueChanged += new System.EventHandler(this.Passes_ValueChanged);
            // 
            // checkUsePlants
            // 
            this.checkUsePlants.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.checkUsePlants.AutoSize = true;
            this.checkUsePlants.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkUsePlants.Location = new System.Drawing.Point(167, 384);
            this.checkUsePlants.Name = "checkUsePlants";
            this.checkUsePlants.Size = new System.Drawing.Size(77, 17);
            this.checkUsePlants.TabIndex = 55;
            this.checkUsePlants.Text = "Use Plants";
            this.checkUsePlants.UseVisualStyleBackColor = true;
            this.checkUsePlants.CheckedChanged += new System.EventHandler(this.checkUsePlants_CheckedChanged);
            // 
            // Autosave
            // 
            this.Autosave.AutoSize = true;
            this.Autosave.Location = new System.Drawing.Point(6, 495);
            this.Autosave.Name = "Autosave";
            this.Autosave.Size = new System.Drawing.Size(201, 17);
            this.Autosave.TabIndex = 59;
            this.Autosave.Text = "Automatically Save Rendering Every ";
            this.Autosave.UseVisualStyleBackColor = true;
            this.Autosave.CheckedChanged += new System.EventHandler(this.Autosave_CheckedChanged);
            // 
            // AutosavePasses
            // 
            this.AutosavePasses.Enabled = false;
            this.AutosavePasses.Location = new System.Drawing.Point(6, 518);
            this.AutosavePasses.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.AutosavePasses.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.AutosavePasses.Name = "AutosavePasses";
            this.AutosavePasses.Size = new System.Drawing.Size(63, 20);
            this.AutosavePasses.TabIndex = 52;
            this.AutosavePasses.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.AutosavePasses.ValueChanged += new System.EventHandler(this.AutosavePasses_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(75, 520);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 60;
            this.label1.Text = "Passes";
            // 
            // AutosaveFileName
            // 
            this.AutosaveFileName.AutoSize = true;
            this.AutosaveFileName.Location = new System.Drawing.Point(4, 541);
            this.AutosaveFileName.Name = "AutosaveFileName";
            this.AutosaveFileName.Size = new System.Drawing.Size(0, 13);
            this.AutosaveFileName.TabIndex = 60;
            // 
            // Browse
            // 
            this.Browse.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.Browse.Enabled = false;
            this.Browse.Location = new System.Drawing.Point(169, 515);
            this.Browse.Name = "Browse";
            this.Browse.Size = new System.Drawing.Size(75, 23);
            this.Browse.TabIndex = 61;
            this.Browse.Text = "Browse...";
            this.Browse.UseVisualStyleBackColor = true;
            this.Browse.Click += new System.EventHandler(this.Browse_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
            // 
            // tabRenderSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Browse);
            this.Controls.Add(this.AutosaveFileName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Autosave);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.RenderTabPanel);
            this.Controls.Add(this.checkUseObjectColors);
            this.Controls.Add(this.checkUsePlants);
            this.Controls.Add(this.checkUseMaterials);
            this.Controls.Add(this.AutosavePasses);
            this.Controls.Add(this.Passes);
            this.Controls.Add(this.label5);
            this.Name = "tabRenderSettings";
            this.Size = new System.Drawing.Size(310, 564);
            ((System.ComponentModel.ISupportInitialize)(this.Passes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutosavePasses)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {

        }

        private unsafe HostRenderSettings Settings
        {
            // Looked up again on every access from m_pHost, so it follows whatever m_pHost points
            // to at that moment.
            get { return HostDocument.FromServices(m_pHost).RenderSettings; }
        }

        // Shows the document's render settings (the control panel calls it when the document changes).
        public unsafe void Reset()
        {
            HostRenderSettings rs = Settings;
            // Suppresses the handlers below so that filling the controls does not write the same
            // values back to the document.
            m_bIgnore = 1;
            checkUseObjectColors.Checked = rs.UseObjectColors;
            checkUseMaterials.Checked = rs.UseMaterials;
            checkUsePlants.Checked = rs.UsePlants;
            // NumericUpDown.Value throws when given a value outside Minimum..Maximum, so the
            // stored count is clamped first; for example 250000 shows as 100000.
            Passes.Value = Math.Max(Passes.Minimum, Math.Min(Passes.Maximum, rs.Passes));
            Autosave.Checked = rs.Autosave;
            // AutosavePasses has Minimum 1, so a stored 0 shows as 1 here.
            AutosavePasses.Value = Math.Max(AutosavePasses.Minimum, Math.Min(AutosavePasses.Maximum, rs.AutosavePasses));
            AutosaveFileName.Text = rs.AutosaveFile;
            // The count box and Browse button are usable only while autosave is on.
            AutosavePasses.Enabled = Browse.Enabled = rs.Autosave;
            m_bIgnore = 0;
            // Runs after m_bIgnore is cleared, passing the same host to the embedded form before
            // it refreshes.
            pRenderTabForm.m_pHost = m_pHost;
            pRenderTabForm.Reset();
        }

        private void checkUseObjectColors_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bIgnore == 0) Settings.UseObjectColors = checkUseObjectColors.Checked;
        }

        private void checkUseMaterials_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bIgnore == 0) Settings.UseMaterials = checkUseMaterials.Checked;
        }

        private void checkUsePlants_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bIgnore == 0) Settings.UsePlants = checkUsePlants.Checked;
        }

        private void Passes_ValueChanged(object sender, EventArgs e)
        {
            if (m_bIgnore == 0) Settings.Passes = (int)Passes.Value;
        }

        private void Autosave_CheckedChanged(object sender, EventArgs e)
        {
            // Runs even during Reset so the dependent controls always match the box; only the
            // write to Settings is suppressed.
            AutosavePasses.Enabled = Browse.Enabled = Autosave.Checked;
            if (m_bIgnore != 0) return;
            Settings.Autosave = Autosave.Checked;
        }

        private void AutosavePasses_ValueChanged(object sender, EventArgs e)
        {
            if (m_bIgnore == 0) Settings.AutosavePasses = (int)AutosavePasses.Value;
        }

        private void Browse_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "PNG Image|*.png|JPEG Image|*.jpg|Bitmap|*.bmp|TIFF Image|*.tif";
            // Starts the dialog on the current file. A cancelled dialog leaves both the setting
            // and the label unchanged.
            saveFileDialog1.FileName = Settings.AutosaveFile;
            if (saveFileDialog1.ShowDialog(this) != DialogResult.OK)
                return;
            Settings.AutosaveFile = saveFileDialog1.FileName;
            AutosaveFileName.Text = saveFileDialog1.FileName;
        }

    }

    /// <summary>
    /// A scrolling panel that lays its children out as a vertical stack, each 4 pixels from the
    /// edges and from each other, with widths that follow the panel.
    /// </summary>
    public class WindowShadesControl : System.Windows.Forms.Panel
    {
        private System.ComponentModel.Container components = null;
        public WindowShadesControl() {
            try {
                InitializeComponent();

                this.AutoScroll = true;
                this.SizeChanged += new EventHandler(WindowShadesControl_SizeChanged);
            }
            catch {
                Dispose(true);
                throw;
            }
        }

        protected override void Dispose(bool disposing) {
            try {
                if (disposing == true) {
                    if (components != null) {
                        components.Dispose();
                    }
                }
            }
            finally {
                base.Dispose(disposing);
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(120)), ((System.Byte)(120)), ((System.Byte)(120)));
        }
        #endregion

        /// <summary>
        /// Walks the children from the highest index down to 0, so the last child in Controls sits
        /// at the top. With children of heights 24 and 200, they land at Y 4 and 32, and YOffset
        /// ends at 236.
        /// </summary>
        public void Update() {
            Control C = null;
            int YOffset;
            int i;
            Control lastControl = null;
            int removeWidth;

            // if there were no controls, there's nothing to arrange
            if (this.Controls.Count == 0)
                return;

            YOffset = 4;

            for (i = (this.Controls.Count - 1); i >= 0; i--) {
                C = this.Controls[i];
                // A null entry stops the layout partway, leaving the later children where they
                // were.
                if (C == null)
                    return;

                // AutoScrollPosition.Y is zero or negative once scrolled, so adding it places
                // children in scrolled coordinates.
                C.Location = new Point(4 ,YOffset + this.AutoScrollPosition.Y);  
         
                C.Width = C.Parent.Width - 8 ;
                // position where next control begins
                YOffset += (C.Size.Height + 4);
            }

            // leave room for the vertical scrollbar when the stacked controls are taller than the parent
            if (YOffset > this.Controls[0].Parent.Height) {
                removeWidth = SystemInformation.VerticalScrollBarWidth;
            } else {
                removeWidth = 0;
            }

            for (i = (this.Controls.Count - 1); i >= 0; i--) {
                lastControl = this.Controls[i];
                lastControl.Width = lastControl.Parent.Width - 8 - removeWidth;
            }
        }
        private void WindowShadesControl_SizeChanged(object sender, System.EventArgs e) {
            Update();
        }
    }

    /// <summary>
    /// A panel that collapses to a 24-pixel title band and expands back to its remembered height
    /// when its title band is clicked.
    /// </summary>
    public class WindowShadePanel : System.Windows.Forms.Panel
    {
        private System.ComponentModel.Container components = null;
        private System.ValueType startColor;
        private System.ValueType endColor;
        private bool overButton;
        /// <summary>
        /// Expanded flag kept as an int: nonzero means expanded.
        /// </summary>
        public int bExpanded;
        /// <summary>
        /// Height to restore on expanding, captured each time the panel leaves the expanded state.
        /// </summary>
        public int expandedSize;

        public System.Windows.Forms.ImageList ImageList;

        public WindowShadePanel() {
            try {
                this.InitializeComponent();
                this.bExpanded = 1;

                this.BackColor = Color.FromArgb(240,240,240);  
                this.startColor = Color.White;
                this.endColor = Color.FromArgb(199, 199, 199);

                this.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                this.Size = new Size(200, 200);

                this.MouseUp += new MouseEventHandler(UpMouse);
                this.MouseMove += new MouseEventHandler(MoveMouse);
                this.MouseDown += new MouseEventHandler(DownMouse);
                this.MouseLeave += new EventHandler(LeaveMouse);

                string filename = System.Reflection.Assembly.GetExecutingAssembly().Location;
                string dir = System.IO.Path.GetDirectoryName(filename);
            }
            catch {
                Dispose(true);
                throw;
            }
        }

        protected override void Dispose(bool disposing) {
            try {
                if (disposing == true)
                    if (components != null)
                        components.Dispose();
            }
            finally {
                base.Dispose(disposing);
            }
        }

        #region Component Designer generated code
        public void InitializeComponent() {
            this.SuspendLayout();
            this.SizeChanged += new System.EventHandler(this.WindowShadePanel_SizeChanged);
            this.Paint += new PaintEventHandler(this.titleButton_OnPaint);
            this.ResumeLayout(false);
        }
        #endregion
     
        private void MoveMouse(object sender, MouseEventArgs e) {
            // Shows a hand cursor over the 24-pixel title band only while no mouse button is held.
            if (e.Button == MouseButtons.None && e.Y < 24)
                this.Cursor = Cursors.Hand;
            else
                this.Cursor = Cursors.Default;
        }

        public bool Expanded {
            set {
                // Saves the current height only when leaving an expanded state, so a collapsed
                // height of 24 is never remembered.
                if (this.bExpanded != 0)
                    this.expandedSize = this.Height;
                this.bExpanded = (value == true ? 1 : 0);

                if (this.bExpanded != 0)
                    this.Height = this.expandedSize;
                else
                    this.Height = 24;
            }
            get { 
                return this.bExpanded == 0 ? false : true;
            }
        }

        private void DownMouse(object sender, MouseEventArgs e) {
            int nX = e.Location.X;
            // Remembers whether the press began in the title band; UpMouse toggles only for such
            // presses, wherever the button is released.
            this.overButton = (e.Location.Y < 24) ? true : false;
        }

        private void LeaveMouse(object sender, System.EventArgs e) {
            this.Cursor = Cursors.Default;
        }
        private void UpMouse(object sender, MouseEventArgs e) {
            WindowShadesControl i3DSWndShdCtrl = null;
            int parent = 0;
            int nY = e.Location.Y;

            if (sender != this)
                if (sender == this.Parent)
                    parent = 3;
            // Only a left-button release counts, and only after a press inside the band.
            if ((MouseButtons.Left == e.Button) && this.overButton) {
                // Resize the panel
                if (this.bExpanded != 0)
                    this.expandedSize = this.Height;

                // Flips the flag between 1 and 0; expanding restores expandedSize, while
                // collapsing sets the height to 24.
                this.bExpanded ^= 1;
                if (this.bExpanded != 0) {
                    Refresh();
                    this.Height = expandedSize;
                }
                else {
                    Height = 24;

                    Refresh();
                }

                // Restacks the sibling panels so the changed height does not leave gaps or
                // overlaps.
                i3DSWndShdCtrl = this.Parent as WindowShadesControl;
                if (i3DSWndShdCtrl != null) {
                    i3DSWndShdCtrl.Update();
                }
            }
        }
        private void WindowShadePanel_SizeChanged(object sender, System.EventArgs e) {
        }

        private void titleButton_OnPaint(object Sender, PaintEventArgs e) {
            // Draws a vertical gradient from white to grey across the title band; startColor and
            // endColor are stored boxed and unboxed here.
            Rectangle band = new Rectangle(0, 0, this.Width, 24);
            using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(band, (Color)startColor, (Color)endColor, 90f))
                e.Graphics.FillRectangle(brush, band);
            int x = 4;
            // Image 1 marks expanded and image 0 collapsed. The icon is drawn only when at least
            // two images exist, and the title text then moves 20 pixels right.
            if (this.ImageList != null && this.ImageList.Images.Count > 1) {
                e.Graphics.DrawImage(this.ImageList.Images[this.bExpanded != 0 ? 1 : 0], 4, 4);
                x += 20;
            }
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, new Rectangle(x, 0, this.Width - x, 24), Color.Black, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }


    public partial class ObjectProps : Form
    {
        /// <summary>
        /// Host services pointer; used only by code outside this class.
        /// </summary>
        public unsafe CCPServices*  m_pHost;
        /// <summary>
        /// Flag record for the selected objects, read when the dialog is shown and written on every
        /// change.
        /// </summary>
        public unsafe CObjPropInfo* m_pInfo;
        public int m_bIgnore;
        public int m_nObjects;
        public unsafe long* m_pObjects;

        private Button okButton;
        private Button cancelButton;
        private CheckBox DaylightPortal;
        private CheckBox checkThin;
        private CheckBox Caustics;
        private CheckBox Alpha;
        private System.ComponentModel.IContainer components;

        public ObjectProps()
        {
            try {
                InitializeComponent();
            }
            catch {
                Dispose(true);
                throw;
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.DaylightPortal = new System.Windows.Forms.CheckBox();
            this.checkThin = new System.Windows.Forms.CheckBox();
            this.Caustics = new System.Windows.Forms.CheckBox();
            this.Alpha = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(87, 130);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 9;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new 
            System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(168, 130);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 10;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new 
            System.EventHandler(this.cancelButton_Click);
            // 
            // DaylightPortal
            // 
            this.DaylightPortal.AutoSize = true;
            this.DaylightPortal.Location = new System.Drawing.Point(12, 34);
            this.DaylightPortal.Name = "DaylightPortal";
            this.DaylightPortal.Size = new System.Drawing.Size(94, 17);
            this.DaylightPortal.TabIndex = 0;
            this.DaylightPortal.Text = "Daylight Portal";
            this.DaylightPortal.UseVisualStyleBackColor = true;
            this.DaylightPortal.CheckedChanged += new 
            System.EventHandler(this.DaylightPortal_CheckedChanged);
            // 
            // checkThin
            // 
            this.checkThin.AutoSize = true;
            this.checkThin.Location = new System.Drawing.Point(12, 12);
            this.checkThin.Name = "checkThin";
            this.checkThin.Size = new System.Drawing.Size(47, 17);
            this.checkThin.TabIndex = 0;
            this.checkThin.Text = "Thin";
            this.checkThin.UseVisualStyleBackColor = true;
            this.checkThin.CheckedChanged += new 
            System.EventHandler(this.checkThin_CheckedChanged);
            // 
            // Caustics
            // 
            this.Caustics.AutoSize = true;
            this.Caustics.Location = new System.Drawing.Point(12, 57);
            this.Caustics.Name = "Caustics";
            this.Caustics.Size = new System.Drawing.Size(66, 17);
            this.Caustics.TabIndex = 1;
            this.Caustics.Text = "Caustics";
            this.Caustics.UseVisualStyleBackColor = true;
            this.Caustics.CheckedChanged += new System.EventHandler(this.Caustics_CheckedChanged);
            // 
            // Alpha
            // 
            this.Alpha.AutoSize = true;
            this.Alpha.Location = new System.Drawing.Point(12, 80);
            this.Alpha.Name = "Alpha";
            this.Alpha.Size = new System.Drawing.Size(95, 17);
            this.Alpha.TabIndex = 1;
            this.Alpha.Text = "Alpha Channel";
            this.Alpha.UseVisualStyleBackColor = true;
            this.Alpha.CheckedChanged += new System.EventHandler(this.Alpha_CheckedChanged);
            // 
            // ObjectProps
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(328, 165);
            this.Controls.Add(this.Alpha);
            this.Controls.Add(this.Caustics);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.checkThin);
            this.Controls.Add(this.DaylightPortal);
            this.Controls.Add(this.cancelButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ObjectProps";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "valbeLia Object Properties";
            this.Shown += new System.EventHandler(this.ObjectProps_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Each change is already written into m_pInfo as it happens, so OK and Cancel add only
            // the DialogResult.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }


        // The flags of the selected objects: 1 on, 0 off, -1 mixed (shown as the third state).
        private unsafe void ObjectProps_Shown(object sender, EventArgs e)
        {
            m_bIgnore = 1;
            ShowFlag(DaylightPortal, m_pInfo->m_nDaylightPortal);
            ShowFlag(checkThin, m_pInfo->m_nThin);
            ShowFlag(Caustics, m_pInfo->m_nCaustics);
            ShowFlag(Alpha, m_pInfo->m_nAlpha);
            m_bIgnore = 0;
        }

        private static void ShowFlag(CheckBox box, int flag)
        {
            // A negative value marks a mixed selection, which is shown as the indeterminate third
            // state; any other nonzero value shows as checked.
            box.ThreeState = flag < 0;
            box.CheckState = flag < 0 ? CheckState.Indeterminate : (flag != 0 ? CheckState.Checked : CheckState.Unchecked);
        }

        private unsafe void checkThin_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bIgnore != 0)
                return;
            // Once the user changes the box, the third state is turned off so later clicks only
            // switch it between on and off, and the chosen value is stored as 1 or 0.
            checkThin.ThreeState = false;
            m_pInfo->m_nThin = checkThin.Checked ? 1 : 0;
        }

        private unsafe void Caustics_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bIgnore != 0)
                return;
            Caustics.ThreeState = false;
            m_pInfo->m_nCaustics = Caustics.Checked ? 1 : 0;
        }

        private unsafe void Alpha_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bIgnore != 0)
                return;
            Alpha.ThreeState = false;
            m_pInfo->m_nAlpha = Alpha.Checked ? 1 : 0;
        }

        private unsafe void DaylightPortal_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bIgnore != 0)
                return;
            
            // Stored as 1 or 0 through the first int of the record pointed to by m_pInfo.
            DaylightPortal.ThreeState = false; 
            *(int*)m_pInfo = (DaylightPortal.Checked)? 1 : 0;
        } 
    }
}
