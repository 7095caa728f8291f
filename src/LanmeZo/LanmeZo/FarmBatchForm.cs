/*
 * A progress dialog that writes a render farm job to disk in steps, driven by a timer that starts
 * when the form is shown. The first tick builds the task list, picks the job folder, writes the
 * job header and sizes the progress bar. Each later tick writes one task, and the tick after the
 * last task closes the dialog with OK. Before showing it, callers must set m_pHost and m_pFarmJob,
 * and may set m_pBatchForm, m_pInfo and dWidth/dHeight.
 */
using System;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace LanmeZo
{
public partial class FarmBatchForm : System.Windows.Forms.Form
{
	private System.Windows.Forms.ProgressBar progressBar1;


	/// <summary>
	/// When this is not null, its m_Passes sets the passes of the single fallback task.
	/// </summary>
	public unsafe CNavInfo *m_pInfo;
	public unsafe CCPServices *m_pHost;
	public FarmJob m_pFarmJob;
	public BatchForm m_pBatchForm;
	/// <summary>
	/// A positive dWidth marks the fallback task as overriding the resolution with dWidth by
	/// dHeight.
	/// </summary>
	public int dWidth;
	public int dHeight;
	public unsafe CArDoc *m_pDoc;
	/// <summary>
	/// 0 means the next tick sets the job up; 1 means tasks are being written.
	/// </summary>
	public int m_bWorking;
	private System.Windows.Forms.Timer timer1;

	private System.ComponentModel.IContainer components;

	public FarmBatchForm()
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();
	}

	void DisposeComponents() {
		if (components != null) 
		{
			System.IDisposable __temp0 = components;
			if (__temp0 != null)
				__temp0.Dispose();
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			try
			{
				DisposeComponents();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
		{
			base.Dispose(false);
		}
	}

	#region Windows Form Designer generated code

	//
	// Required method for Designer support - do not modify
	// the contents of this method with the code editor.
	//
	private void InitializeComponent()
	{
		this.components = (new System.ComponentModel.Container());
		this.progressBar1 = (new System.Windows.Forms.ProgressBar());
		this.timer1 = (new System.Windows.Forms.Timer(components));
		this.SuspendLayout();
		// 
		// progressBar1
		// 
		System.Drawing.Size __tempsize0;
		System.Drawing.SizeF __tempsizef0;
		System.Drawing.Size __tempsize1;
		System.Drawing.Point __temppoint0;

		__temppoint0 = new System.Drawing.Point(12, 22);
		this.progressBar1.Location = __temppoint0;
		this.progressBar1.Name = "progressBar1";
		__tempsize0 = new System.Drawing.Size(340, 23);
		this.progressBar1.Size = __tempsize0;
		this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
		this.progressBar1.TabIndex = 0;
		// 
		// timer1
		// 
		this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
		// 
		// FarmBatchForm
		// 
		__tempsizef0 = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleDimensions = __tempsizef0;
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		__tempsize1 = new System.Drawing.Size(364, 68);
		this.ClientSize = __tempsize1;
		this.Controls.Add(this.progressBar1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FarmBatchForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Farming Batch Job";
		this.Load += new System.EventHandler(this.FarmBatchForm_Load);
		this.Shown += new System.EventHandler(this.FarmBatchForm_Shown);
		this.ResumeLayout(false);

	}

	private void FarmBatchForm_Load(object sender, EventArgs e)
	{

	}

	private void FarmBatchForm_Shown(object sender, EventArgs e)
	{
		// Starting the timer here lets the dialog appear before any writing begins.
		timer1.Start();
	}

	private System.Collections.Generic.List<HostBatchTask> m_Tasks;
	private string m_Folder;

	// Packages the job for the render farm folder, one task a tick: first the job header, then a
	// file for each batch job (or for the navigation window's camera when there is no batch).
	private unsafe void timer1_Tick(object sender, EventArgs e)
	{
		HostDocument doc = HostDocument.FromServices(m_pHost);
		if (m_bWorking == 0)
		{
			m_bWorking = 1;
			if (m_pBatchForm != null)
				m_Tasks = m_pBatchForm.Tasks();
			else
			{
				m_Tasks = new System.Collections.Generic.List<HostBatchTask>();
				// The "*Nav*" view is used when it exists, otherwise the current view.
				m_Tasks.Add(new HostBatchTask { View = doc.FindView("*Nav*") != null ? "*Nav*" : doc.GetCurrentView().Name, Passes = m_pInfo != null ? m_pInfo->m_Passes : doc.RenderSettings.Passes, OverrideResolution = dWidth > 0, Width = dWidth, Height = dHeight });
			}
			// A blank or whitespace-only name falls back to doc.Name.
			string name = m_pFarmJob.textBox1.Text.Trim().Length > 0 ? m_pFarmJob.textBox1.Text.Trim() : doc.Name;
			m_Folder = System.IO.Path.Combine(doc.FarmFolder, name);
			Module1.WriteFarmJob(m_Folder, m_pFarmJob, m_Tasks.Count);
			// The bar's Value also serves as the next task index; with zero tasks, the next tick
			// goes straight to closing.
			progressBar1.Maximum = m_Tasks.Count;
			progressBar1.Value = 0;
			return;
		}
		if (progressBar1.Value < m_Tasks.Count)
		{
			// For example, with 3 tasks the next three ticks write tasks 0, 1 and 2, and the fifth
			// tick closes.
			Module1.WriteFarmTask(m_Folder, progressBar1.Value, doc, m_Tasks[progressBar1.Value], m_pFarmJob);
			progressBar1.Value++;
			return;
		}
		timer1.Stop();
		m_bWorking = 0;
		DialogResult = DialogResult.OK;
		Close();
	}

	#endregion
}
}
