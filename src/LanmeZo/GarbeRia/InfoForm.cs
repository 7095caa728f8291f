/*
 * A window that lists details of a native image in a two-column Item/Value list and offers a File
 * menu command to save its lighting scheme through a save dialog. The Shown and menu Click
 * handlers are attached in InitializeComponent.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.IO;


namespace GarbeRia {
   public partial class InfoForm : Form {
      public InfoForm() {
         this.InitializeComponent();
      }

      /// <summary>
      /// Native image whose details the list shows; it must be set before the form is shown.
      /// </summary>
      public unsafe CArNativeImageFile* m_pImage;

      /// <summary>
      /// Dispose of the window...
      /// </summary>
      protected override void Dispose(bool disposing) {
         // With disposing true the designer components are released first, and the finally block
         // makes sure the base form is still disposed if that throws; m_pImage is not released
         // here.
         if (disposing) {
            try {
               if (this.components != null) {
                  this.components.Dispose();
               }
            } finally {
               base.Dispose(true);
            }
         } else {
            base.Dispose(false);
         }
      }

      // Required designer variable
      private System.ComponentModel.Container components = null;
      /// <summary>
      /// Uses the Details view with grid lines and is anchored on all four sides, so it grows and
      /// shrinks with the window.
      /// </summary>
      private System.Windows.Forms.ListView listView1;
      private System.Windows.Forms.ColumnHeader Item;
      private System.Windows.Forms.ColumnHeader Value;
      private System.Windows.Forms.MenuStrip menuStrip1;
      private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem saveLightingSchemeToolStripMenuItem;
      private System.Windows.Forms.SaveFileDialog saveFileDialog1;

      /// <summary>
      /// The constructor calls this; layout is suspended while the controls are built and resumed
      /// at the end, so their sizes and positions are applied in one pass.
      /// </summary>
      public void InitializeComponent() {
         this.listView1 = new System.Windows.Forms.ListView();
         this.Item = new System.Windows.Forms.ColumnHeader();
         this.Value = new System.Windows.Forms.ColumnHeader();
         this.menuStrip1 = new System.Windows.Forms.MenuStrip();
         this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.saveLightingSchemeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
         this.menuStrip1.SuspendLayout();
         this.SuspendLayout();
         // 
         // listView1
         // 
         this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                     | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Item,
            this.Value});
         this.listView1.GridLines = true;
         this.listView1.Location = new System.Drawing.Point(15, 37);
         this.listView1.Name = "listView1";
         this.listView1.ShowItemToolTips = true;
         this.listView1.Size = new System.Drawing.Size(387, 346);
         this.listView1.TabIndex = 1;
         this.listView1.UseCompatibleStateImageBehavior = false;
         this.listView1.View = System.Windows.Forms.View.Details;
         // 
         // Item
         // 
         this.Item.Text = "Item";
         this.Item.Width = 120;
         // 
         // Value
         // 
         this.Value.Text = "Value";
         this.Value.Width = 260;
         // 
         // menuStrip1
         // 
         this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
         this.menuStrip1.Location = new System.Drawing.Point(0, 0);
         this.menuStrip1.Name = "menuStrip1";
         this.menuStrip1.Size = new System.Drawing.Size(414, 24);
         this.menuStrip1.TabIndex = 2;
         this.menuStrip1.Text = "menuStrip1";
         // 
         // fileToolStripMenuItem
         // 
         this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveLightingSchemeToolStripMenuItem});
         this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
         this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
         this.fileToolStripMenuItem.Text = "&File";
         // 
         // saveLightingSchemeToolStripMenuItem
         // 
         this.saveLightingSchemeToolStripMenuItem.Name = "saveLightingSchemeToolStripMenuItem";
         this.saveLightingSchemeToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
         this.saveLightingSchemeToolStripMenuItem.Text = "Save Lighting Scheme...";
         this.saveLightingSchemeToolStripMenuItem.Click += new System.EventHandler(this.saveLightingSchemeToolStripMenuItem_Click);
         // 
         // InfoForm
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.AutoScroll = true;
         this.ClientSize = new System.Drawing.Size(414, 395);
         this.Controls.Add(this.listView1);
         this.Controls.Add(this.menuStrip1);
         this.MainMenuStrip = this.menuStrip1;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "InfoForm";
         this.Text = "Image Information";
         this.Shown += new System.EventHandler(this.InfoForm_Shown);
         this.menuStrip1.ResumeLayout(false);
         this.menuStrip1.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      private unsafe void InfoForm_Shown(object sender, EventArgs e) {
         // Clearing first keeps the list to one set of rows for the current image.
         this.listView1.Items.Clear();
         this.AddItem("File", Path.GetFileName(this.m_pImage->GetPath()));
         this.AddItem("Folder", Path.GetDirectoryName(Path.GetFullPath(this.m_pImage->GetPath())));
         this.AddItem("Format", this.m_pImage->GetFormat());
         this.AddItem("Width", this.m_pImage->GetWidth() + " pixels");
         this.AddItem("Height", this.m_pImage->GetHeight() + " pixels");
         this.AddItem("Bits per Pixel", this.m_pImage->GetBitsPerPixel().ToString());
         // The 0.# format drops a zero fraction and keeps at most one decimal, so 72 and 72.5 give
         // "72 x 72.5 dpi".
         this.AddItem("Resolution", string.Format("{0:0.#} x {1:0.#} dpi", this.m_pImage->GetDpiX(), this.m_pImage->GetDpiY()));
         this.AddItem("File Size", this.m_pImage->GetFileSize() + " bytes");
         // One three-float buffer on the stack is refilled by GetChannelColor for each channel and
         // is freed when the method returns.
         float* rgb = stackalloc float[3];
         // An image with no channels adds no channel rows; numbering starts at 1, so channel 0
         // named X with color 1, 0.5, 0.12345 shows as "Light Channel 1" with "X (color 1 0.5
         // 0.123)".
         for (int i = 0; i < this.m_pImage->GetChannelCount(); i++) {
            this.m_pImage->GetChannelColor(i, rgb);
            this.AddItem("Light Channel " + (i + 1), string.Format("{0} (color {1:0.###} {2:0.###} {3:0.###})", this.m_pImage->GetChannelName(i), rgb[0], rgb[1], rgb[2]));
         }
      }

      /// <summary>
      /// The value goes into the second column and is repeated as the row tooltip, which shows text
      /// wider than the column.
      /// </summary>
      private void AddItem(string item, string value) {
         ListViewItem row = this.listView1.Items.Add(item);
         row.SubItems.Add(value);
         row.ToolTipText = value;
      }

      private unsafe void saveLightingSchemeToolStripMenuItem_Click(object sender, EventArgs e) {
         // Cancelling the dialog skips the save, and a return of 0 from SaveLightingScheme is
         // reported as a failure.
         if (this.saveFileDialog1.ShowDialog(this) == DialogResult.OK
            && this.m_pImage->SaveLightingScheme(this.saveFileDialog1.FileName) == 0) {
            MessageBox.Show(this, "The lighting scheme could not be saved to " + this.saveFileDialog1.FileName + ".", this.Text);
         }
      }
   }
}
