/*
 * Lists queued jobs in a five-column detail view that allows one selected row at a time. A toolbar
 * adds, removes, clears and saves jobs, and a combo box picks a batch. When the form is shown
 * modally, Start, Close and Farm close it with Ignore, OK and Retry, so the caller can tell from
 * the dialog result which action was chosen. Public fields carry native pointers for nav info,
 * host services and a task record. This form frees the task record when it is disposed.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LanmeZo
{
	public partial class BatchForm : Form
	{
		public unsafe CNavInfo* m_pInfo;

		public unsafe CCPServices* m_pHost;

		public unsafe CTaskInfo* m_pTask;

		public int m_CurrentTask;

		/// <summary>
		/// Nonzero-style int flag, kept as an int rather than a bool.
		/// </summary>
		public int m_bIgnore;

		public string m_pFarmFolder;

		private ToolStrip toolStrip1;

		private ToolStripButton AddJobs;

		private ToolStripButton RemoveJob;

		private ToolStripButton removeAll;

		private Button Start;

		public ListView listView1;

		private ColumnHeader columnHeader1;

		private ColumnHeader columnHeader2;

		private ColumnHeader columnHeader3;

		private ColumnHeader columnHeader4;

		private Button Close;

		private OpenFileDialog openFileDialog1;

		private SaveFileDialog saveFileDialog1;

		private Button Output;

		private Button Lighting;

		private NumericUpDown Passes;

		private ContextMenuStrip contextMenuStrip1;

		private ToolStripMenuItem removeLightingSchemeToolStripMenuItem;

		private ColumnHeader columnHeader5;

		public ToolStripComboBox BatchList;

		private ToolStripButton saveBatch;

		private string jobPath;

		private string schemePath;

		private Button Resolution;

		private Button Farm;

		private IContainer components;

		/// <summary>
		/// Called only from Dispose(true), so the task record is freed on explicit disposal and
		/// never from the finalizer path.
		/// </summary>
		private unsafe void ReleaseResources()
		{
			if (components != null)
			{
				IDisposable disposable = components;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			if (m_pTask != null)
			{
				Module1.delete(m_pTask);
			}
		}

		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(BatchForm));
			toolStrip1 = new ToolStrip();
			AddJobs = new ToolStripButton();
			RemoveJob = new ToolStripButton();
			removeAll = new ToolStripButton();
			saveBatch = new ToolStripButton();
			BatchList = new ToolStripComboBox();
			Start = new Button();
			listView1 = new ListView();
			columnHeader1 = new ColumnHeader();
			columnHeader2 = new ColumnHeader();
			columnHeader3 = new ColumnHeader();
			columnHeader4 = new ColumnHeader();
			columnHeader5 = new ColumnHeader();
			Close = new Button();
			openFileDialog1 = new OpenFileDialog();
			saveFileDialog1 = new SaveFileDialog();
			Output = new Button();
			Lighting = new Button();
			Passes = new NumericUpDown();
			contextMenuStrip1 = new ContextMenuStrip(components);
			removeLightingSchemeToolStripMenuItem = new ToolStripMenuItem();
			Resolution = new Button();
			Farm = new Button();
			toolStrip1.SuspendLayout();
			((ISupportInitialize)Passes).BeginInit();
			contextMenuStrip1.SuspendLayout();
			SuspendLayout();
			toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
			toolStrip1.Items.AddRange(new ToolStripItem[5] { AddJobs, RemoveJob, removeAll, saveBatch, BatchList });
			componentResourceManager.ApplyResources(toolStrip1, "toolStrip1");
			toolStrip1.Name = "toolStrip1";
			AddJobs.DisplayStyle = ToolStripItemDisplayStyle.Image;
			componentResourceManager.ApplyResources(AddJobs, "AddJobs");
			AddJobs.Name = "AddJobs";
			AddJobs.Click += AddJobs_Click;
			RemoveJob.DisplayStyle = ToolStripItemDisplayStyle.Image;
			componentResourceManager.ApplyResources(RemoveJob, "RemoveJob");
			RemoveJob.Name = "RemoveJob";
			RemoveJob.Click += RemoveJob_Click;
			removeAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
			componentResourceManager.ApplyResources(removeAll, "removeAll");
			removeAll.Name = "removeAll";
			removeAll.Click += removeAll_Click;
			saveBatch.Alignment = ToolStripItemAlignment.Right;
			saveBatch.DisplayStyle = ToolStripItemDisplayStyle.Image;
			componentResourceManager.ApplyResources(saveBatch, "saveBatch");
			saveBatch.Name = "saveBatch";
			saveBatch.Click += saveBatch_Click;
			BatchList.Alignment = ToolStripItemAlignment.Right;
			BatchList.Items.AddRange(new object[1] { componentResourceManager.GetString("BatchList.Items") });
			BatchList.Name = "BatchList";
			componentResourceManager.ApplyResources(BatchList, "BatchList");
			BatchList.SelectedIndexChanged += BatchList_SelectedIndexChanged;
			componentResourceManager.ApplyResources(Start, "Start");
			Start.DialogResult = DialogResult.Ignore;
			Start.Name = "Start";
			Start.UseVisualStyleBackColor = true;
			Start.Click += Start_Click;
			componentResourceManager.ApplyResources(listView1, "listView1");
			listView1.Columns.AddRange(new ColumnHeader[5] { columnHeader1, columnHeader2, columnHeader3, columnHeader4, columnHeader5 });
			listView1.FullRowSelect = true;
			listView1.GridLines = true;
			listView1.MultiSelect = false;
			listView1.Name = "listView1";
			listView1.ShowItemToolTips = true;
			listView1.UseCompatibleStateImageBehavior = false;
			listView1.View = View.Details;
			listView1.MouseClick += listView1_MouseClick;
			listView1.SelectedIndexChanged += listView1_SelectedIndexChanged;
			listView1.Click += listView1_Click;
			componentResourceManager.ApplyResources(columnHeader1, "columnHeader1");
			componentResourceManager.ApplyResources(columnHeader2, "columnHeader2");
			componentResourceManager.ApplyResources(columnHeader3, "columnHeader3");
			componentResourceManager.ApplyResources(columnHeader4, "columnHeader4");
			componentResourceManager.ApplyResources(columnHeader5, "columnHeader5");
			componentResourceManager.ApplyResources(Close, "Close");
			Close.DialogResult = DialogResult.OK;
			Close.Name = "Close";
			Close.UseVisualStyleBackColor = true;
			Close.Click += Close_Click;
			openFileDialog1.FileName = "openFileDialog1";
			componentResourceManager.ApplyResources(Output, "Output");
			Output.Name = "Output";
			Output.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(Lighting, "Lighting");
			Lighting.Name = "Lighting";
			Lighting.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(Passes, "Passes");
			NumericUpDown numericUpDown = Passes;
			int[] array = new int[4] { 10000, 0, 0, 0 };
			numericUpDown.Maximum = new decimal(array);
			NumericUpDown numericUpDown2 = Passes;
			array = new int[4] { 1, 0, 0, 0 };
			numericUpDown2.Minimum = new decimal(array);
			Passes.Name = "Passes";
			NumericUpDown numericUpDown3 = Passes;
			array = new int[4] { 1, 0, 0, 0 };
			numericUpDown3.Value = new decimal(array);
			Passes.ValueChanged += Passes_ValueChanged;
			contextMenuStrip1.Items.AddRange(new ToolStripItem[1] { removeLightingSchemeToolStripMenuItem });
			contextMenuStrip1.Name = "contextMenuStrip1";
			componentResourceManager.ApplyResources(contextMenuStrip1, "contextMenuStrip1");
			removeLightingSchemeToolStripMenuItem.Name = "removeLightingSchemeToolStripMenuItem";
			componentResourceManager.ApplyResources(removeLightingSchemeToolStripMenuItem, "removeLightingSchemeToolStripMenuItem");
			removeLightingSchemeToolStripMenuItem.Click += removeLightingSchemeToolStripMenuItem_Click;
			componentResourceManager.ApplyResources(Resolution, "Resolution");
			Resolution.Name = "Resolution";
			Resolution.UseVisualStyleBackColor = true;
			Resolution.Click += Resolution_Click;
			componentResourceManager.ApplyResources(Farm, "Farm");
			Farm.DialogResult = DialogResult.Retry;
			Farm.Name = "Farm";
			Farm.UseVisualStyleBackColor = true;
			Farm.Click += Farm_Click;
			componentResourceManager.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(Passes);
			Controls.Add(Resolution);
			Controls.Add(Lighting);
			Controls.Add(Close);
			Controls.Add(Output);
			Controls.Add(Start);
			Controls.Add(Farm);
			Controls.Add(listView1);
			Controls.Add(toolStrip1);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "BatchForm";
			Load += BatchForm_Load;
			Shown += BatchForm_Shown;
			toolStrip1.ResumeLayout(performLayout: false);
			toolStrip1.PerformLayout();
			((ISupportInitialize)Passes).EndInit();
			contextMenuStrip1.ResumeLayout(performLayout: false);
			ResumeLayout(performLayout: false);
			PerformLayout();
		}

		private void removeAll_Click(object sender, EventArgs e)
		{
			// Hiding Passes first means no per-job pass count stays on screen once the list is
			// rebuilt empty of selection.
			Passes.Visible = false;
			// The current-task index goes back to 0 before SetTaskList runs, so the rebuild sees
			// the cleared index.
			m_CurrentTask = 0;
			SetTaskList();
		}

		private void MoveUp_Click(object sender, EventArgs e)
		{
		}

		private void MoveDown_Click(object sender, EventArgs e)
		{
		}

		private void listView1_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// This handler can only hide Passes, never show it. RemoveJob needs a selected row, while
		/// removeAll needs only a non-empty list. For example, with 3 rows and none selected,
		/// RemoveJob is disabled and removeAll stays enabled.
		/// </summary>
		private void listView1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listView1.SelectedItems.Count == 0)
			{
				Passes.Visible = false;
			}
			RemoveJob.Enabled = listView1.SelectedItems.Count > 0;
			removeAll.Enabled = listView1.Items.Count > 0;
		}

		private void Resolution_Click(object sender, EventArgs e)
		{
		}

		private void BatchForm_Load(object sender, EventArgs e)
		{
			WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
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
