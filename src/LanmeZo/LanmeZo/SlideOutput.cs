/*
 * Edits the start frame, end frame and alpha flag of a navigation record reached through m_pInfo.
 * Reset copies the record into the controls while m_bIgnore is raised, so the value-changed
 * handlers that fire during the copy return at once. After that, each user edit is written into
 * the record and reported through m_pSlideShow.Changed. Reset dereferences m_pInfo without a
 * check, so the record must be attached first. The handlers do nothing while m_pInfo is null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanmeZo
{
	public partial class SlideOutput : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Nonzero while Reset fills the controls, so the copied values are not written back as if
        /// the user had edited them.
        /// </summary>
        public int m_bIgnore;
        public unsafe CNavInfo* m_pInfo;
        public CSlideFormUpdater m_pSlideShow;

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown StartFrame;
        private System.Windows.Forms.NumericUpDown MaxFrame;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.CheckBox Alpha;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

		public SlideOutput()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			m_bIgnore = 0;

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlideOutput));
			this.label4 = new System.Windows.Forms.Label();
			this.StartFrame = new System.Windows.Forms.NumericUpDown();
			this.MaxFrame = new System.Windows.Forms.NumericUpDown();
			this.label12 = new System.Windows.Forms.Label();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.Alpha = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.StartFrame)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MaxFrame)).BeginInit();
			this.SuspendLayout();
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// StartFrame
			// 
			resources.ApplyResources(this.StartFrame, "StartFrame");
			this.StartFrame.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
			this.StartFrame.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.StartFrame.Name = "StartFrame";
			this.StartFrame.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.StartFrame.ValueChanged += new System.EventHandler(this.StartFrame_ValueChanged);
			// 
			// MaxFrame
			// 
			resources.ApplyResources(this.MaxFrame, "MaxFrame");
			this.MaxFrame.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
			this.MaxFrame.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.MaxFrame.Name = "MaxFrame";
			this.MaxFrame.Value = new decimal(new int[] {
            99999,
            0,
            0,
            0});
			this.MaxFrame.ValueChanged += new System.EventHandler(this.MaxFrame_ValueChanged);
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// Alpha
			// 
			resources.ApplyResources(this.Alpha, "Alpha");
			this.Alpha.Name = "Alpha";
			this.Alpha.UseVisualStyleBackColor = true;
			this.Alpha.CheckedChanged += new System.EventHandler(this.Alpha_CheckedChanged);
            // 
            // SlideOutput
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label4);
			this.Controls.Add(this.Alpha);
			this.Controls.Add(this.StartFrame);
			this.Controls.Add(this.MaxFrame);
			this.Controls.Add(this.label12);
			this.Name = "SlideOutput";
			this.Load += new System.EventHandler(this.SlideOutput_Load);
			((System.ComponentModel.ISupportInitialize)(this.StartFrame)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MaxFrame)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void outputName_Click(object sender, System.EventArgs e)
		{
		 
		}

		// Shows the frame range and alpha setting of the navigation record.
		public unsafe void Reset()
		{
			// Raised before any assignment, because each assignment can raise ValueChanged or
			// CheckedChanged.
			m_bIgnore = 1;
			StartFrame.Value = RenderTabForm.Clamp(StartFrame, m_pInfo->m_Frame[0]);
			MaxFrame.Value = RenderTabForm.Clamp(MaxFrame, m_pInfo->m_Frame[1]);
			Alpha.Checked = m_pInfo->m_Alpha != 0;
			m_bIgnore = 0;
		}

		/// <summary>
		/// True only outside Reset and only after a record has been attached.
		/// </summary>
		private unsafe bool Ready
		{
			get { return m_bIgnore == 0 && m_pInfo != null; }
		}

		private unsafe void StartFrame_ValueChanged(object sender, System.EventArgs e)
		{
			if (!Ready) return;
			// StartFrame's Minimum of 1 and Maximum of 100000 keep the stored start frame within
			// that range.
			m_pInfo->m_Frame[0] = (int)StartFrame.Value;
			m_pSlideShow.Changed();
		}

		private unsafe void MaxFrame_ValueChanged(object sender, System.EventArgs e)
		{
			if (!Ready) return;
			// MaxFrame allows 1 to 99999, so the stored end frame stays one below the start
			// frame's upper limit.
			m_pInfo->m_Frame[1] = (int)MaxFrame.Value;
			m_pSlideShow.Changed();
		}

		private unsafe void Alpha_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!Ready) return;
			// A checked box is stored as 1 and an unchecked box as 0; Reset treats any nonzero
			// value as checked.
			m_pInfo->m_Alpha = Alpha.Checked ? 1 : 0;
			m_pSlideShow.Changed();
		}

		private void SlideOutput_Load(object sender, System.EventArgs e)
		{
			WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);		
		}

    }
}
