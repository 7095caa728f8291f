/*
 * A fixed progress window with one continuous bar and a timer that is started when the window
 * first appears. Public fields carry the native nav info, host and document pointers, the farm job
 * and batch forms, the output width and height, and an int working flag into the form.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace LanmeZo
{
	public partial class FarmBatchForm : Form
	{
		private ProgressBar progressBar1;

		public unsafe CNavInfo* m_pInfo;

		public unsafe CCPServices* m_pHost;

		public FarmJob m_pFarmJob;

		public BatchForm m_pBatchForm;

		public int dWidth;

		public int dHeight;

		public unsafe CArDoc* m_pDoc;

		public int m_bWorking;

		private Timer timer1;

		private IContainer components;

		public FarmBatchForm()
		{
			bool flag = false;
			try
			{
				InitializeComponent();
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(disposing: true);
				}
			}
		}

		private void ReleaseResources()
		{
			if (components != null)
			{
				IDisposable disposable = components;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FarmBatchForm));
			progressBar1 = new ProgressBar();
			timer1 = new Timer(components);
			SuspendLayout();
			componentResourceManager.ApplyResources(progressBar1, "progressBar1");
			progressBar1.Name = "progressBar1";
			progressBar1.Style = ProgressBarStyle.Continuous;
			timer1.Tick += timer1_Tick;
			componentResourceManager.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(progressBar1);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FarmBatchForm";
			Load += FarmBatchForm_Load;
			Shown += FarmBatchForm_Shown;
			ResumeLayout(performLayout: false);
		}

		private void FarmBatchForm_Load(object sender, EventArgs e)
		{
			WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
		}

		/// <summary>
		/// The timer starts on Shown rather than Load, so the first tick comes only after the
		/// window is visible.
		/// </summary>
		private void FarmBatchForm_Shown(object sender, EventArgs e)
		{
			timer1.Start();
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseResources();
				}
				finally
				{
					base.Dispose(disposing: true);
				}
			}
			else
			{
				base.Dispose(disposing: false);
			}
		}
	}
}
