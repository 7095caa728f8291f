/*
 * A batch-rendering dialog whose job list lives in a native block of fixed 2084-byte records at
 * m_pTask, with m_CurrentTask counting the records in use. SetTaskList rebuilds the list view from
 * those records and sets which buttons are enabled. Edits to the selection write straight back
 * into the record at the selected index. Start and Farm carry the Ignore and Retry dialog results.
 * Dispose frees the record block through MarshalDestructor.
 */
#pragma warning disable 1591
#pragma warning disable 108

using LanmeZo;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LanmeZo
{
    /// <summary>
    /// Summary description for BatchForm.
    /// </summary>
    public unsafe partial class BatchForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds records of 2084 bytes each; record i starts at byte i * 2084.
        /// </summary>
        public CNavInfo* m_pInfo;
        public CCPServices* m_pHost;
        public CTaskInfo* m_pTask;
        /// <summary>
        /// Number of records in use, and so the number of rows SetTaskList shows.
        /// </summary>
        public int m_CurrentTask = 0;
        /// <summary>
        /// While nonzero, Passes_ValueChanged leaves the records alone, so the spinner can be set
        /// without writing to a job.
        /// </summary>
        public int m_bIgnore = 0;
        /// <summary>
        /// Farm is enabled only when this is non-null and there is at least one job.
        /// </summary>
        public string m_pFarmFolder = null;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton AddJobs;
        private System.Windows.Forms.ToolStripButton RemoveJob;
        private System.Windows.Forms.ToolStripButton removeAll;
        private System.Windows.Forms.Button Start;
        public System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Button Close;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button Output;
        private System.Windows.Forms.Button Lighting;
        private System.Windows.Forms.NumericUpDown Passes;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem removeLightingSchemeToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        public System.Windows.Forms.ToolStripComboBox BatchList;
        private System.Windows.Forms.ToolStripButton saveBatch;
        private System.Windows.Forms.Button Resolution;
        private System.Windows.Forms.Button Farm;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Runs only on the disposing path of Dispose. It frees m_pTask but does not null it, so
        /// the block must not be touched after disposal.
        /// </summary>
        private void MarshalDestructor()
        {
            if(components != null)
            {
                components.Dispose();
            }

            if(m_pTask != null)
            {
                Module1._free((void*)m_pTask);
            }
        }

        /// <summary>
        /// Passes (range 1 to 10000), Output, Lighting and Resolution start hidden. RemoveJob,
        /// removeAll, Start and Farm start disabled until SetTaskList or a selection turns them on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.AddJobs = new System.Windows.Forms.ToolStripButton();
            this.RemoveJob = new System.Windows.Forms.ToolStripButton();
            this.removeAll = new System.Windows.Forms.ToolStripButton();
            this.saveBatch = new System.Windows.Forms.ToolStripButton();
            this.BatchList = new System.Windows.Forms.ToolStripComboBox();
            this.Start = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.Close = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.Output = new System.Windows.Forms.Button();
            this.Lighting = new System.Windows.Forms.Button();
            this.Passes = new System.Windows.Forms.NumericUpDown();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeLightingSchemeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Resolution = new System.Windows.Forms.Button();
            this.Farm = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Passes)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddJobs,
            this.RemoveJob,
            this.removeAll,
            this.saveBatch,
            this.BatchList});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(799, 25);
            this.toolStrip1.TabIndex = 6;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // AddJobs
            // 
            this.AddJobs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.AddJobs.Image = ((System.Drawing.Image)(resources.GetObject("AddJobs.Image")));
            this.AddJobs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddJobs.Name = "AddJobs";
            this.AddJobs.Size = new System.Drawing.Size(23, 22);
            this.AddJobs.Text = "Add View to Render";
            this.AddJobs.Click += new System.EventHandler(this.AddJobs_Click);
            // 
            // RemoveJob
            // 
            this.RemoveJob.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.RemoveJob.Enabled = false;
            this.RemoveJob.Image = ((System.Drawing.Image)(resources.GetObject("RemoveJob.Image")));
            this.RemoveJob.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RemoveJob.Name = "RemoveJob";
            this.RemoveJob.Size = new System.Drawing.Size(23, 22);
            this.RemoveJob.Text = "Remove View";
            this.RemoveJob.Click += new System.EventHandler(this.RemoveJob_Click);
            // 
            // removeAll
            // 
            this.removeAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.removeAll.Enabled = false;
            this.removeAll.Image = ((System.Drawing.Image)(resources.GetObject("removeAll.Image")));
            this.removeAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.removeAll.Name = "removeAll";
            this.removeAll.Size = new System.Drawing.Size(23, 22);
            this.removeAll.Text = "Remove All";
            this.removeAll.Click += new System.EventHandler(this.removeAll_Click);
            // 
            // saveBatch
            // 
            this.saveBatch.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.saveBatch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveBatch.Image = ((System.Drawing.Image)(resources.GetObject("saveBatch.Image")));
            this.saveBatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveBatch.Name = "saveBatch";
            this.saveBatch.Size = new System.Drawing.Size(23, 22);
            this.saveBatch.Text = "Save Batch Job...";
            this.saveBatch.Click += new System.EventHandler(this.saveBatch_Click);
            // 
            // BatchList
            // 
            this.BatchList.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.BatchList.Items.AddRange(new object[] {
            "<New...>"});
            this.BatchList.Name = "BatchList";
            this.BatchList.Size = new System.Drawing.Size(161, 25);
            this.BatchList.SelectedIndexChanged += new System.EventHandler(this.BatchList_SelectedIndexChanged);
            // 
            // Start
            // 
            this.Start.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Start.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.Start.Enabled = false;
            this.Start.Location = new System.Drawing.Point(12, 251);
            this.Start.Name = "Start";
            this.Start.Size = new System.Drawing.Size(101, 23);
            this.Start.TabIndex = 15;
            this.Start.Text = "Start...";
            this.Start.UseVisualStyleBackColor = true;
            this.Start.Click += new System.EventHandler(this.Start_Click);
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(12, 28);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.ShowItemToolTips = true;
            this.listView1.Size = new System.Drawing.Size(775, 208);
            this.listView1.TabIndex = 16;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseClick);
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.Click += new System.EventHandler(this.listView1_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "View";
            this.columnHeader1.Width = 180;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Passes";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Lighting";
            this.columnHeader3.Width = 200;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Output";
            this.columnHeader4.Width = 200;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Resolution";
            this.columnHeader5.Width = 130;
            // 
            // Close
            // 
            this.Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close.Location = new System.Drawing.Point(697, 251);
            this.Close.Name = "Close";
            this.Close.Size = new System.Drawing.Size(90, 23);
            this.Close.TabIndex = 17;
            this.Close.Text = "Close";
            this.Close.UseVisualStyleBackColor = true;
            this.Close.Click += new System.EventHandler(this.Close_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // Output
            // 
            this.Output.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Output.Location = new System.Drawing.Point(316, 251);
            this.Output.Name = "Output";
            this.Output.Size = new System.Drawing.Size(35, 19);
            this.Output.TabIndex = 18;
            this.Output.Text = "...";
            this.Output.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Output.UseVisualStyleBackColor = true;
            this.Output.Visible = false;
            // 
            // Lighting
            // 
            this.Lighting.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lighting.Location = new System.Drawing.Point(357, 251);
            this.Lighting.Name = "Lighting";
            this.Lighting.Size = new System.Drawing.Size(35, 19);
            this.Lighting.TabIndex = 19;
            this.Lighting.Text = "...";
            this.Lighting.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Lighting.UseVisualStyleBackColor = true;
            this.Lighting.Visible = false;
            // 
            // Passes
            // 
            this.Passes.Location = new System.Drawing.Point(194, 63);
            this.Passes.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.Passes.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Passes.Name = "Passes";
            this.Passes.Size = new System.Drawing.Size(60, 20);
            this.Passes.TabIndex = 20;
            this.Passes.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Passes.Visible = false;
            this.Passes.ValueChanged += new System.EventHandler(this.Passes_ValueChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeLightingSchemeToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(205, 26);
            // 
            // removeLightingSchemeToolStripMenuItem
            // 
            this.removeLightingSchemeToolStripMenuItem.Name = "removeLightingSchemeToolStripMenuItem";
            this.removeLightingSchemeToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.removeLightingSchemeToolStripMenuItem.Text = "Remove Lighting Scheme";
            this.removeLightingSchemeToolStripMenuItem.Click += new System.EventHandler(this.removeLightingSchemeToolStripMenuItem_Click);
            // 
            // Resolution
            // 
            this.Resolution.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Resolution.Location = new System.Drawing.Point(398, 251);
            this.Resolution.Name = "Resolution";
            this.Resolution.Size = new System.Drawing.Size(35, 19);
            this.Resolution.TabIndex = 19;
            this.Resolution.Text = "...";
            this.Resolution.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Resolution.UseVisualStyleBackColor = true;
            this.Resolution.Visible = false;
            this.Resolution.Click += new System.EventHandler(this.Resolution_Click);
            // 
            // Farm
            // 
            this.Farm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Farm.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.Farm.Enabled = false;
            this.Farm.Location = new System.Drawing.Point(119, 251);
            this.Farm.Name = "Farm";
            this.Farm.Size = new System.Drawing.Size(101, 23);
            this.Farm.TabIndex = 15;
            this.Farm.Text = "Farm...";
            this.Farm.UseVisualStyleBackColor = true;
            this.Farm.Click += new System.EventHandler(this.Farm_Click);
            // 
            // BatchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(799, 280);
            this.Controls.Add(this.Passes);
            this.Controls.Add(this.Resolution);
            this.Controls.Add(this.Lighting);
            this.Controls.Add(this.Close);
            this.Controls.Add(this.Output);
            this.Controls.Add(this.Start);
            this.Controls.Add(this.Farm);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchForm";
            this.Text = "Batch Rendering";
            this.Shown += new System.EventHandler(this.BatchForm_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Passes)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        /// <summary>
        /// Record layout, read here: view name at byte 0, pass count (int) at 512, output text at
        /// 1028, lighting text at 1552, a resolution flag at 2072, width at 2076 and height at
        /// 2080. The text fields are read up to their first null character. For i = 2, the record
        /// starts at 4168 and its passes are at 4680.
        /// </summary>
        private void SetTaskList()
        {
            listView1.Items.Clear();
            for(int i = 0; i < m_CurrentTask; i++)
            {
                listView1.Items.Add(new String((char*)((byte*)m_pTask + i * 2084)));

                int passes = *(int*)((byte*)m_pTask + i * 2084 + 512);
                listView1.Items[i].SubItems.Add(passes.ToString());

                listView1.Items[i].SubItems.Add(new String((char*)((byte*)m_pTask + i * 2084 + 1552)));
                listView1.Items[i].SubItems.Add(new String((char*)((byte*)m_pTask + i * 2084 + 1028)));

                // A zero flag leaves the Resolution cell blank, whatever width and height hold.
                if(*(int*)((byte*)m_pTask + i * 2084 + 2072) != 0)
                {
                    int h = *(int*)((byte*)m_pTask + i * 2084 + 2080);
                    int w = *(int*)((byte*)m_pTask + i * 2084 + 2076);

                    listView1.Items[i].SubItems.Add(w.ToString()+ " X "+ h.ToString());
                }
                else
                {
                    listView1.Items[i].SubItems.Add("");
                }
            }
            Start.Enabled = m_CurrentTask > 0;
            Farm.Enabled = m_CurrentTask > 0 && m_pFarmFolder != null;
            removeAll.Enabled = m_CurrentTask > 0;
            RemoveJob.Enabled = listView1.SelectedIndices.Count > 0;
        }

        /// <summary>
        /// Only the count is reset; the record bytes stay in the block and are overwritten as jobs
        /// are added again.
        /// </summary>
        private void removeAll_Click(object sender, System.EventArgs e)
        {
            Passes.Visible = false;
            m_CurrentTask = 0;
            SetTaskList();
        }

        private void MoveUp_Click(object sender, System.EventArgs e)
        {
        }

        private void MoveDown_Click(object sender, System.EventArgs e)
        {
        }

        private void listView1_Click(object sender, System.EventArgs e)
        {
        }

        private void Passes_ValueChanged(object sender, System.EventArgs e)
        {
            // The value goes to the selected record's pass field at offset 512. Clearing BatchList
            // then shows that the list no longer matches a saved batch.
            if(m_bIgnore == 0 && listView1.SelectedItems.Count > 0)
            {
                *(int*)((byte*)m_pTask + listView1.SelectedIndices[0] * 2084 + 512) = (int)Passes.Value;
                listView1.Items[listView1.SelectedIndices[0]].SubItems[1].Text = Passes.Value.ToString();
                BatchList.SelectedIndex = -1;
            }
        }


        /// <summary>
        /// Passes is hidden only when nothing is selected; it is not shown again here.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if(listView1.SelectedItems.Count == 0)
            {
                Passes.Visible = false;
            }
            RemoveJob.Enabled = listView1.SelectedItems.Count > 0;
            removeAll.Enabled = listView1.Items.Count > 0;
        }

        /// <summary>
        /// Writing a zero character at offset 1552 makes the lighting text read as empty. This
        /// assumes a row is selected.
        /// </summary>
        private void removeLightingSchemeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            *(short*)((byte*)m_pTask + listView1.SelectedIndices[0] * 2084 + 1552) = 0;
            listView1.SelectedItems[0].SubItems[2].Text = "";
            contextMenuStrip1.Hide();
        }

        private void Resolution_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// The native block is freed only when disposing is true; the false path goes straight to
        /// the base class.
        /// </summary>
        protected override void Dispose(System.Boolean disposing)
        {
            if (disposing)
            {
                try
                {
                    MarshalDestructor();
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
    }
}
