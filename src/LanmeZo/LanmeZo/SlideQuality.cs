/*
 * Edits the frame rate, output resolution and passes per frame of a navigation record reached
 * through m_pInfo. Reset loads the record into the numeric controls with m_bIgnore raised, so the
 * ValueChanged handlers skip the copied values. Later edits are written into the record as
 * integers and reported through m_pSlideShow.Changed. Reset needs m_pInfo set, and the handlers
 * stay idle until it is.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LanmeZo
{
	public partial class SlideQuality : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Nonzero only inside Reset; while it is set, each handler returns before touching the
		/// record.
		/// </summary>
		public int m_bIgnore;
        public unsafe CNavInfo* m_pInfo;
        public CSlideFormUpdater m_pSlideShow;

        private System.Windows.Forms.NumericUpDown framesPerSecond;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown ResY;
        private System.Windows.Forms.NumericUpDown ResX;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown passesPerFrame;
        private System.Windows.Forms.Label label9;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

		public SlideQuality()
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlideQuality));
			this.framesPerSecond = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.ResY = new System.Windows.Forms.NumericUpDown();
			this.ResX = new System.Windows.Forms.NumericUpDown();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.passesPerFrame = new System.Windows.Forms.NumericUpDown();
			this.label9 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.framesPerSecond)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ResY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ResX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.passesPerFrame)).BeginInit();
			this.SuspendLayout();
			// 
			// framesPerSecond
			// 
			resources.ApplyResources(this.framesPerSecond, "framesPerSecond");
			this.framesPerSecond.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.framesPerSecond.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.framesPerSecond.Name = "framesPerSecond";
			this.framesPerSecond.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.framesPerSecond.ValueChanged += new System.EventHandler(this.framesPerSecond_ValueChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// ResY
			// 
			resources.ApplyResources(this.ResY, "ResY");
			this.ResY.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.ResY.Minimum = new decimal(new int[] {
            32,
            0,
            0,
            0});
			this.ResY.Name = "ResY";
			this.ResY.Value = new decimal(new int[] {
            240,
            0,
            0,
            0});
			this.ResY.ValueChanged += new System.EventHandler(this.ResY_ValueChanged);
			// 
			// ResX
			// 
			resources.ApplyResources(this.ResX, "ResX");
			this.ResX.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.ResX.Minimum = new decimal(new int[] {
            32,
            0,
            0,
            0});
			this.ResX.Name = "ResX";
			this.ResX.Value = new decimal(new int[] {
            320,
            0,
            0,
            0});
			this.ResX.ValueChanged += new System.EventHandler(this.ResX_ValueChanged);
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// passesPerFrame
			// 
			resources.ApplyResources(this.passesPerFrame, "passesPerFrame");
			this.passesPerFrame.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.passesPerFrame.Name = "passesPerFrame";
			this.passesPerFrame.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.passesPerFrame.ValueChanged += new System.EventHandler(this.passesPerFrame_ValueChanged);
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
            // 
            // SlideQuality
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.framesPerSecond);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ResY);
			this.Controls.Add(this.ResX);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.passesPerFrame);
			this.Controls.Add(this.label9);
			this.Name = "SlideQuality";
			this.Load += new System.EventHandler(this.SlideQuality_Load);
			((System.ComponentModel.ISupportInitialize)(this.framesPerSecond)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ResY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ResX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.passesPerFrame)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		// Shows the frame rate, resolution and passes of the navigation record.
		public unsafe void Reset()
		{
			m_bIgnore = 1;
			// Each stored value goes through RenderTabForm.Clamp together with its control before
			// it is assigned to that control.
			framesPerSecond.Value = RenderTabForm.Clamp(framesPerSecond, m_pInfo->m_FramesPerSecond);
			ResX.Value = RenderTabForm.Clamp(ResX, m_pInfo->m_Res[0]);
			ResY.Value = RenderTabForm.Clamp(ResY, m_pInfo->m_Res[1]);
			passesPerFrame.Value = RenderTabForm.Clamp(passesPerFrame, m_pInfo->m_PassesPerFrame);
			m_bIgnore = 0;
		}

		/// <summary>
		/// Gate shared by all four handlers: no edit is written during Reset or while no record is
		/// attached.
		/// </summary>
		private unsafe bool Ready
		{
			get { return m_bIgnore == 0 && m_pInfo != null; }
		}

		private unsafe void framesPerSecond_ValueChanged(object sender, System.EventArgs e)
		{
			if (!Ready) return;
			// The control allows 1 to 10000, so a stored rate is never zero.
			m_pInfo->m_FramesPerSecond = (int)framesPerSecond.Value;
			m_pSlideShow.Changed();
		}

		private unsafe void ResX_ValueChanged(object sender, System.EventArgs e)
		{
			if (!Ready) return;
			// ResX and ResY each allow 32 to 10000, so a written resolution is at least 32 by 32;
			// the designer starts them at 320 by 240.
			m_pInfo->m_Res[0] = (int)ResX.Value;
			m_pSlideShow.Changed();
		}

		private unsafe void ResY_ValueChanged(object sender, System.EventArgs e)
		{
			if (!Ready) return;
			// The height goes to the second element of m_Res and the width to the first, matching
			// the order Reset reads them in.
			m_pInfo->m_Res[1] = (int)ResY.Value;
			m_pSlideShow.Changed();
		}

		private unsafe void passesPerFrame_ValueChanged(object sender, System.EventArgs e)
		{
			if (!Ready) return;
			// InitializeComponent sets only a Minimum of 1 for this control, so a written value is
			// never below one pass.
			m_pInfo->m_PassesPerFrame = (int)passesPerFrame.Value;
			m_pSlideShow.Changed();
		}

		private void SlideQuality_Load(object sender, System.EventArgs e)
		{
			WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);		
		}

	}
}
