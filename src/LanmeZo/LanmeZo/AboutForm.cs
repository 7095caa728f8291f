/*
 * Shows the about window: a rich text box, a version label and a picture placed from resources.
 * The frame has a fixed single border and no maximize or minimize box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LanmeZo
{
public partial class AboutForm : Form
{
    /// <summary>
    /// Path of the assembly file whose version the Shown handler shows. Set it before the form is
    /// shown; when it is null or empty, the Version label keeps its resource text.
    /// </summary>
    public string m_pCoreModule;
    private RichTextBox richTextBox1;
    private Label Version;
    private PictureBox pictureBox1;

    private System.ComponentModel.Container components;

    public AboutForm()
   {
      InitializeComponent();

   }

   protected override void Dispose(bool disposing)
   {
      if (disposing)
      {
         try
         {
            if (components != null)
            {
               components.Dispose();
            }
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

private void InitializeComponent()
{
    System.ComponentModel.ComponentResourceManager resources = null;
    resources = new System.ComponentModel.ComponentResourceManager(typeof(LanmeZo.AboutForm));
   this.richTextBox1 = new System.Windows.Forms.RichTextBox();
   this.Version = new System.Windows.Forms.Label();
   this.pictureBox1 = new System.Windows.Forms.PictureBox();
   ((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
   this.SuspendLayout();
    resources.ApplyResources(this.richTextBox1, "richTextBox1");
    this.richTextBox1.Name = "richTextBox1";
    resources.ApplyResources(this.Version, "Version");
    this.Version.Name = "Version";
      resources.ApplyResources(this.pictureBox1, "pictureBox1");
    this.pictureBox1.Name = "pictureBox1";
    this.pictureBox1.TabStop = false;
    resources.ApplyResources(this, "$this");
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
   this.Controls.Add(this.pictureBox1);
   this.Controls.Add(this.Version);
   this.Controls.Add(this.richTextBox1);
   this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
   this.MaximizeBox = false;
   this.MinimizeBox = false;
   this.Name = "AboutForm";
   this.Load += new System.EventHandler(this.AboutForm_Load);
   this.Shown += new System.EventHandler(this.AboutForm_Shown);
   ((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
   this.ResumeLayout(false);
   this.PerformLayout();

}        

// The version of the core module the about box is for.
private void AboutForm_Shown (object sender, EventArgs e)
{
   // AssemblyName.GetAssemblyName reads the version from the file's metadata without loading the
   // assembly. It throws if the path is missing or the file is not an assembly, and that exception
   // leaves this Shown handler.
   if (!string.IsNullOrEmpty(m_pCoreModule))
      Version.Text = "Version " + System.Reflection.AssemblyName.GetAssemblyName(m_pCoreModule).Version;
}

private void AboutForm_Load (object sender, EventArgs e)
{
   // Localizes on Load, after resources have set the initial text.
   WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
}
}
}
