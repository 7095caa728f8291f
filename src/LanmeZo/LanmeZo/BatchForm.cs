/*
 * Lists queued jobs in a five-column detail view that allows one selected row at a time. A toolbar
 * adds, removes, clears and saves jobs, and a combo box picks a batch. When the form is shown
 * modally, Start, Close and Farm close it with Ignore, OK and Retry, so the caller can tell from
 * the dialog result which action was chosen. Public fields carry native pointers for nav info,
 * host services and a task record. This form frees the task record when it is disposed.
 */
using System;
using System.Collections.Generic;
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

		/// <summary>
		/// Read on each access of Doc to wrap the host document.
		/// </summary>
		public unsafe CCPServices* m_pHost;

		/// <summary>
		/// Native array of task records. Only the first m_CurrentTask entries are read, shown or
		/// saved.
		/// </summary>
		public unsafe CTaskInfo* m_pTask;

		/// <summary>
		/// Count of live records in m_pTask. It also sets the row count that SetTaskList builds.
		/// </summary>
		public int m_CurrentTask;

		/// <summary>
		/// Nonzero-style int flag, kept as an int rather than a bool.
		/// </summary>
		public int m_bIgnore;

		/// <summary>
		/// When this is null, SetTaskList keeps Farm disabled even if there are jobs.
		/// </summary>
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
				// Clearing the pointer means a second Dispose(true) finds null and does not delete
				// the record twice.
				m_pTask = null;
			}
		}

		/// <summary>
		/// Passes is limited to 1 through 10000 and starts at 1. Each decimal is built from four
		/// ints whose first element holds the low 32 bits, so {10000, 0, 0, 0} means 10000. Start,
		/// Close and Farm carry dialog results, so in a modal dialog a click on any of them closes
		/// the form after its Click handler runs.
		/// </summary>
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

		// The selected job's resolution, overriding the render settings' size when checked.
		private unsafe void Resolution_Click(object sender, EventArgs e)
		{
			if (listView1.SelectedIndices.Count == 0)
				return;
			// The record comes from the selected row, not from a clicked cell, so a column-4 click
			// reaches here through listView1_MouseClick only when a row is selected.
			CTaskInfo* t = m_pTask + listView1.SelectedIndices[0];
			using (ResolutionOverride dlg = new ResolutionOverride())
			{
				dlg.overrideView.Checked = t->m_bResolution != 0;
				dlg.XRes.Value = RenderTabForm.Clamp(dlg.XRes, t->m_Width);
				dlg.YRes.Value = RenderTabForm.Clamp(dlg.YRes, t->m_Height);
				// A cancelled dialog returns before any write, so the record keeps its old flag
				// and size.
				if (dlg.ShowDialog(this) != DialogResult.OK)
					return;
				t->m_bResolution = dlg.overrideView.Checked ? 1 : 0;
				t->m_Width = (int)dlg.XRes.Value;
				t->m_Height = (int)dlg.YRes.Value;
			}
			SetTaskList();
			// Clearing the batch selection shows that the list no longer matches a saved batch.
			// Index -1 makes BatchList_SelectedIndexChanged return at once.
			BatchList.SelectedIndex = -1;
		}

		public BatchForm()
		{
			InitializeComponent();
		}

		private unsafe HostDocument Doc
		{
			// Builds a new wrapper on each access, so there is no cached document to keep in step
			// with m_pHost.
			get { return HostDocument.FromServices(m_pHost); }
		}

		private unsafe void SetTaskList()
		{
			listView1.Items.Clear();
			for (int i = 0; i < m_CurrentTask; i++)
			{
				// Each record takes 2084 bytes, so row i starts at byte i * 2084. For i = 2 the
				// row starts at byte 4168 and its pass count is the int at 4168 + 512 = 4680. The
				// text fields are read as null-terminated wide strings.
				listView1.Items.Add(new String((char*)((byte*)m_pTask + i * 2084)));

				int passes = *(int*)((byte*)m_pTask + i * 2084 + 512);
				listView1.Items[i].SubItems.Add(passes.ToString());

				// Column 2 is filled from offset 1552 and column 3 from offset 1028. Column 2 is
				// the one that removeLightingSchemeToolStripMenuItem_Click empties.
				listView1.Items[i].SubItems.Add(new String((char*)((byte*)m_pTask + i * 2084 + 1552)));
				listView1.Items[i].SubItems.Add(new String((char*)((byte*)m_pTask + i * 2084 + 1028)));

				// A nonzero flag adds width and height as the fifth column, for example 1920 and
				// 1080 become "1920 X 1080". With a zero flag the cell is empty, so every row has
				// all five columns.
				if (*(int*)((byte*)m_pTask + i * 2084 + 2072) != 0)
				{
					int h = *(int*)((byte*)m_pTask + i * 2084 + 2080);
					int w = *(int*)((byte*)m_pTask + i * 2084 + 2076);

					listView1.Items[i].SubItems.Add(w.ToString() + " X " + h.ToString());
				}
				else
				{
					listView1.Items[i].SubItems.Add("");
				}
			}
			Start.Enabled = m_CurrentTask > 0;
			Farm.Enabled = m_CurrentTask > 0 && m_pFarmFolder != null;
			removeAll.Enabled = m_CurrentTask > 0;
			// Rebuilding the items drops the selection, so RemoveJob normally ends up disabled
			// here.
			RemoveJob.Enabled = listView1.SelectedIndices.Count > 0;
		}

		private unsafe void Passes_ValueChanged(object sender, EventArgs e)
		{
			if (m_bIgnore == 0 && listView1.SelectedItems.Count > 0)
			{
				*(int*)((byte*)m_pTask + listView1.SelectedIndices[0] * 2084 + 512) = (int)Passes.Value;
				listView1.Items[listView1.SelectedIndices[0]].SubItems[1].Text = Passes.Value.ToString();
				BatchList.SelectedIndex = -1;
			}
		}

		private unsafe void removeLightingSchemeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			*(short*)((byte*)m_pTask + listView1.SelectedIndices[0] * 2084 + 1552) = 0;
			listView1.SelectedItems[0].SubItems[2].Text = "";
			contextMenuStrip1.Hide();
		}

		// The jobs of the list, as the host keeps them.
		public unsafe List<HostBatchTask> Tasks()
		{
			List<HostBatchTask> tasks = new List<HostBatchTask>();
			for (int i = 0; i < m_CurrentTask; i++)
				tasks.Add(Module1.ReadTask(m_pTask + i));
			return tasks;
		}

		private unsafe void SetTasks(List<HostBatchTask> tasks)
		{
			if (tasks.Count > m_CurrentTask)
				m_pTask = Module1.GrowTasks(m_pTask, m_CurrentTask, tasks.Count);
			for (int i = 0; i < tasks.Count; i++)
				Module1.WriteTask(m_pTask + i, tasks[i]);
			m_CurrentTask = tasks.Count;
			Passes.Visible = false;
			SetTaskList();
		}

		private void BatchForm_Shown(object sender, EventArgs e)
		{
			// The flag stays set while the stored batches fill BatchList, so selecting an entry
			// during loading does not replace the jobs.
			m_bIgnore = 1;
			Module1.GetBatchJobs(this, Doc);
			m_bIgnore = 0;
			SetTaskList();
		}

		// Adds a job for each view the user picks, with the passes of the render settings.
		private unsafe void AddJobs_Click(object sender, EventArgs e)
		{
			List<HostBatchTask> tasks = Tasks();
			foreach (string view in Module1.SelectViews(this, Doc))
				tasks.Add(new HostBatchTask { View = view, Passes = Doc.RenderSettings.Passes });
			SetTasks(tasks);
			BatchList.SelectedIndex = -1;
		}

		private void RemoveJob_Click(object sender, EventArgs e)
		{
			if (listView1.SelectedIndices.Count == 0)
				return;
			List<HostBatchTask> tasks = Tasks();
			// Rows after the removed one move up by one index when SetTasks rewrites the records.
			tasks.RemoveAt(listView1.SelectedIndices[0]);
			SetTasks(tasks);
			BatchList.SelectedIndex = -1;
		}

		// Keeps the job list in the document under a name.
		private void saveBatch_Click(object sender, EventArgs e)
		{
			using (NameForm dlg = new NameForm())
			{
				foreach (string name in Doc.BatchJobs.Keys)
					dlg.comboBox1.Items.Add(name);
				if (dlg.ShowDialog(this) != DialogResult.OK || dlg.comboBox1.Text.Trim().Length == 0)
					return;
				string key = dlg.comboBox1.Text.Trim();
				// Saving under an existing name replaces that batch. Tasks() returns a new list,
				// so later edits here do not change what was saved.
				Doc.BatchJobs[key] = Tasks();
				// The flag stops the selection below from loading the batch that was just saved
				// back into the list.
				m_bIgnore = 1;
				if (!BatchList.Items.Contains(key))
					BatchList.Items.Add(key);
				BatchList.SelectedItem = key;
				m_bIgnore = 0;
			}
		}

		// Loads a saved batch; the first entry starts a new, empty one.
		private void BatchList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_bIgnore != 0 || BatchList.SelectedIndex < 0)
				return;
			List<HostBatchTask> saved;
			// Entry 0 clears all jobs. A name that is not in the document leaves the list
			// unchanged.
			if (BatchList.SelectedIndex == 0)
				SetTasks(new List<HostBatchTask>());
			else if (Doc.BatchJobs.TryGetValue(BatchList.SelectedItem.ToString(), out saved))
				SetTasks(saved.ConvertAll(t => new HostBatchTask { View = t.View, Passes = t.Passes, Output = t.Output, Lighting = t.Lighting, OverrideResolution = t.OverrideResolution, Width = t.Width, Height = t.Height }));
		}

		// Renders every job to its output file; a file that cannot be read or written stops the batch.
		private void Start_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				// Jobs run in list order. A read or write failure shows its message and skips the
				// remaining jobs, while other exceptions are passed on. The finally block restores
				// the cursor either way.
				foreach (HostBatchTask task in Tasks())
					Module1.RenderTask(Doc, task);
			}
			catch (Exception ex) when (ex is System.IO.IOException || ex is UnauthorizedAccessException)
			{
				MessageBox.Show(this, ex.Message, Text);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		// Passes, lighting scheme, output file and resolution are edited in the cell clicked.
		private unsafe void listView1_MouseClick(object sender, MouseEventArgs e)
		{
			ListViewHitTestInfo hit = listView1.HitTest(e.Location);
			if (hit.Item == null || hit.SubItem == null)
				return;
			// The column is the clicked subitem's position in the row, from 0 to 4. Column 0 has
			// no case and only hides Passes.
			int row = hit.Item.Index, column = hit.Item.SubItems.IndexOf(hit.SubItem);
			CTaskInfo* t = m_pTask + row;
			Passes.Visible = false;
			if (e.Button == MouseButtons.Right)
			{
				// A right-click does something only on column 2, where it opens the menu that
				// clears that field.
				if (column == 2)
					contextMenuStrip1.Show(listView1, e.Location);
				return;
			}
			switch (column)
			{
				case 1:
					// The flag stops the programmatic set of Passes.Value from being written back
					// as an edit.
					m_bIgnore = 1;
					Passes.Value = RenderTabForm.Clamp(Passes, t->m_Passes);
					m_bIgnore = 0;
					Rectangle r = hit.SubItem.Bounds;
					// The cell bounds are relative to the list, so the list's own position is
					// added to place Passes over the cell on the form. The editor is at least 60
					// pixels wide.
					Passes.SetBounds(listView1.Left + r.Left, listView1.Top + r.Top, Math.Max(60, r.Width), r.Height);
					Passes.Visible = true;
					Passes.BringToFront();
					Passes.Focus();
					break;
				case 2:
					openFileDialog1.Filter = "Lighting Schemes|*.lgt;*.xml|All Files|*.*";
					if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
					{
						// The file name is stored in the record with a limit of 260, and the list
						// is then rebuilt from the records.
						Module1.SetWString(t->m_Lighting, 260, openFileDialog1.FileName);
						SetTaskList();
						BatchList.SelectedIndex = -1;
					}
					break;
				case 3:
					saveFileDialog1.Filter = "PNG Image|*.png|JPEG Image|*.jpg|Bitmap|*.bmp|TIFF Image|*.tif";
					// The suggested output name is the job's view name with ".png" added.
					saveFileDialog1.FileName = new string(t->m_View) + ".png";
					if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
					{
						Module1.SetWString(t->m_Output, 260, saveFileDialog1.FileName);
						SetTaskList();
						BatchList.SelectedIndex = -1;
					}
					break;
				case 4:
					Resolution_Click(sender, e);
					break;
			}
		}

		private void Close_Click(object sender, EventArgs e)
		{
			Passes.Visible = false;
			// The field named Close hides the inherited method, so the form is closed through
			// base.
			base.Close();
		}

		// Farm leaves the dialog with Retry; the navigation window packages the jobs.
		private void Farm_Click(object sender, EventArgs e)
		{
			Passes.Visible = false;
			base.Close();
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
					// This runs in a finally block, so the base form is disposed even if freeing
					// the native record throws.
					base.Dispose(disposing: true);
				}
			}
			else
			{
				// When called from the finalizer, only the base runs and the task record is not
				// freed.
				base.Dispose(disposing: false);
			}
		}
	}
}
