/*
 * Builds the options window from resources. The first tab holds a search-folder list with Add and
 * Remove buttons. The second tab holds the language, texture-embedding and farm-folder controls.
 * Add appends a folder picked in a browser dialog. Remove drops the selected entry and is enabled
 * only while the list has a selection.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LanmeZo {
public partial class OptionsForm : Form
{
   private ListBox     listBox1;
   private Button      okButton;
   private Button      cancelButton;
   private Button      Add;
   private Button      Remove;

   private FolderBrowserDialog folderBrowserDialog1;
    private TabControl tabControl1;
    private TabPage tabPage1;
    private TabPage tabPage2;
    private CheckBox embedTextures;

   private int m_bIgnore;

	/// <summary>
	/// Host services pointer, read anew by Document each time Shown or OK runs, so it must be set
	/// before the form is shown.
	/// </summary>
	public unsafe CCPServices* m_pHost;
    private ComboBox Language;
    private Label label2;
    private Label label1;
    private System.ComponentModel.Container components;
    private Label label3;
    private Button browseFarmFolder;
    private TextBox farmFolder;
    private FolderBrowserDialog folderBrowserDialog2;
    /// <summary>
    /// Holds the farm folder path. Shown loads it, with null turned into an empty string; Browse
    /// replaces it on OK; the OK button rereads it from the text box.
    /// </summary>
    private string m_pFarmFolder;

    public OptionsForm()
   {
      InitializeComponent();

   }

   /// <summary>
   /// base.Dispose sits in finally, so the form is still torn down if disposing the component
   /// container throws.
   /// </summary>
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
   resources = new System.ComponentModel.ComponentResourceManager(typeof(LanmeZo.OptionsForm));
   this.listBox1 = new System.Windows.Forms.ListBox();
   this.okButton = new System.Windows.Forms.Button();
   this.cancelButton = new System.Windows.Forms.Button();
   this.Add = new System.Windows.Forms.Button();
   this.Remove = new System.Windows.Forms.Button();
   this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
   this.tabControl1 = new System.Windows.Forms.TabControl();
   this.tabPage1 = new System.Windows.Forms.TabPage();
   this.tabPage2 = new System.Windows.Forms.TabPage();
   this.Language = new System.Windows.Forms.ComboBox();
   this.label2 = new System.Windows.Forms.Label();
   this.label1 = new System.Windows.Forms.Label();
   this.embedTextures = new System.Windows.Forms.CheckBox();
   this.farmFolder = new System.Windows.Forms.TextBox();
   this.browseFarmFolder = new System.Windows.Forms.Button();
   this.label3 = new System.Windows.Forms.Label();
   this.folderBrowserDialog2 = new System.Windows.Forms.FolderBrowserDialog();
   this.tabControl1.SuspendLayout();
   this.tabPage1.SuspendLayout();
   this.tabPage2.SuspendLayout();
   this.SuspendLayout();
    resources.ApplyResources(this.listBox1, "listBox1");
    this.listBox1.FormattingEnabled = true;
    this.listBox1.Name = "listBox1";
    this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
    resources.ApplyResources(this.okButton, "okButton");
    this.okButton.Name = "okButton";
    this.okButton.UseVisualStyleBackColor = true;
    this.okButton.Click += new System.EventHandler(this.okButton_Click);
    resources.ApplyResources(this.cancelButton, "cancelButton");
    this.cancelButton.Name = "cancelButton";
    this.cancelButton.UseVisualStyleBackColor = true;
    this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
    resources.ApplyResources(this.Add, "Add");
    this.Add.Name = "Add";
    this.Add.UseVisualStyleBackColor = true;
    this.Add.Click += new System.EventHandler(this.Add_Click);
    resources.ApplyResources(this.Remove, "Remove");
    this.Remove.Name = "Remove";
    this.Remove.UseVisualStyleBackColor = true;
    this.Remove.Click += new System.EventHandler(this.Remove_Click);
    this.folderBrowserDialog1.RootFolder = System.Environment.SpecialFolder.MyComputer;
    resources.ApplyResources(this.tabControl1, "tabControl1");
    this.tabControl1.Controls.Add(this.tabPage1);
    this.tabControl1.Controls.Add(this.tabPage2);
    this.tabControl1.Name = "tabControl1";
    this.tabControl1.SelectedIndex = 0;
    this.tabPage1.Controls.Add(this.listBox1);
    this.tabPage1.Controls.Add(this.Remove);
    this.tabPage1.Controls.Add(this.Add);
    resources.ApplyResources(this.tabPage1, "tabPage1");
    this.tabPage1.Name = "tabPage1";
    this.tabPage1.UseVisualStyleBackColor = true;
    this.tabPage2.Controls.Add(this.label3);
    this.tabPage2.Controls.Add(this.browseFarmFolder);
    this.tabPage2.Controls.Add(this.farmFolder);
    this.tabPage2.Controls.Add(this.Language);
    this.tabPage2.Controls.Add(this.label2);
    this.tabPage2.Controls.Add(this.label1);
    this.tabPage2.Controls.Add(this.embedTextures);
    resources.ApplyResources(this.tabPage2, "tabPage2");
    this.tabPage2.Name = "tabPage2";
    this.tabPage2.UseVisualStyleBackColor = true;
    this.Language.FormattingEnabled = true;
    resources.ApplyResources(this.Language, "Language");
    this.Language.Name = "Language";
    resources.ApplyResources(this.label2, "label2");
    this.label2.Name = "label2";
    resources.ApplyResources(this.label1, "label1");
    this.label1.Name = "label1";
    resources.ApplyResources(this.embedTextures, "embedTextures");
    this.embedTextures.Name = "embedTextures";
    this.embedTextures.UseVisualStyleBackColor = true;
    resources.ApplyResources(this.farmFolder, "farmFolder");
    this.farmFolder.Name = "farmFolder";
    resources.ApplyResources(this.browseFarmFolder, "browseFarmFolder");
    this.browseFarmFolder.Name = "browseFarmFolder";
    this.browseFarmFolder.UseVisualStyleBackColor = true;
    this.browseFarmFolder.Click += new System.EventHandler(this.browseFarmFolder_Click);
    resources.ApplyResources(this.label3, "label3");
    this.label3.Name = "label3";
    resources.ApplyResources(this, "$this");
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.Controls.Add(this.tabControl1);
    this.Controls.Add(this.cancelButton);
    this.Controls.Add(this.okButton);
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.Name = "OptionsForm";
    this.Load += new System.EventHandler(this.OptionsForm_Load);
    this.Shown += new System.EventHandler(this.OptionsForm_Shown);
    this.tabControl1.ResumeLayout(false);
    this.tabPage1.ResumeLayout(false);
    this.tabPage2.ResumeLayout(false);
    this.tabPage2.PerformLayout();
    this.ResumeLayout(false);

}        

private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
   {
      // SelectedIndex is -1 when no entry is selected, so Remove turns off as soon as the
      // selection is lost.
      this.Remove.Enabled = listBox1.SelectedIndex != -1;

   }
private void Add_Click (object sender, EventArgs e)
   {  
      // Resets the root to Desktop on every click, replacing the MyComputer root set in
      // InitializeComponent.
      this.folderBrowserDialog1.RootFolder = Environment.SpecialFolder.Desktop;
      if(folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
      {
         // Cancelling the dialog adds nothing, and choosing a folder already listed adds a second
         // copy.
         this.listBox1.Items.Add(folderBrowserDialog1.SelectedPath);
      }
   }
private void Remove_Click (object sender, EventArgs e)
   { 
      if(listBox1.SelectedIndex != -1)
      {
         // Items.Remove drops the first entry equal to the selected string, so with duplicate
         // paths an earlier copy goes rather than the highlighted one.
         this.listBox1.Items.Remove(listBox1.SelectedItem);
      }
   }
private void cancelButton_Click (object sender, EventArgs e)
   {
      Close();
   }
/// <summary>
/// Builds a new wrapper on each read, so each handler reads it once and uses that one instance for
/// both options and farm folder.
/// </summary>
private unsafe HostDocument Document
{
   get { return HostDocument.FromServices(m_pHost); }
}

// Shows the options the host keeps.
private void OptionsForm_Shown (object sender, EventArgs e)
{
   HostDocument doc = Document;
   HostOptions options = doc.Options;
   // Clearing first keeps a second showing of the form from listing every folder twice.
   listBox1.Items.Clear();
   foreach (string folder in options.SearchFolders)
      listBox1.Items.Add(folder);
   // The refilled list has no selection, so Remove starts disabled until SelectedIndexChanged
   // enables it.
   this.Remove.Enabled = false;
   Language.Items.Clear();
   foreach (string language in options.Languages)
      Language.Items.Add(language);
   // Clamps the stored index to the last language, e.g. 5 with three languages gives 2. An empty
   // list gives -1, meaning no selection.
   Language.SelectedIndex = Math.Min(options.Language, Language.Items.Count - 1);
   embedTextures.Checked = options.EmbedTextures;
   m_pFarmFolder = doc.FarmFolder ?? "";
   farmFolder.Text = m_pFarmFolder;
}

private void browseFarmFolder_Click (object sender, EventArgs e)
{
   // Opens the dialog at the folder in the text box; Cancel leaves the field and m_pFarmFolder
   // unchanged.
   folderBrowserDialog2.SelectedPath = farmFolder.Text;
   if (folderBrowserDialog2.ShowDialog(this) == DialogResult.OK)
   {
      m_pFarmFolder = folderBrowserDialog2.SelectedPath;
      farmFolder.Text = m_pFarmFolder;
   }
}

// OK keeps the search folders, the language, the texture embedding and the farm folder in the host.
private void okButton_Click (object sender, EventArgs e)
{
   HostDocument doc = Document;
   HostOptions options = doc.Options;
   // Rebuilding from the list makes removals take effect and keeps the list's order.
   options.SearchFolders.Clear();
   foreach (object folder in listBox1.Items)
      options.SearchFolders.Add((string)folder);
   // -1 is stored as-is when no language is selected.
   options.Language = Language.SelectedIndex;
   options.EmbedTextures = embedTextures.Checked;
   // Reads the text box, so a hand-typed path is kept even without browsing.
   m_pFarmFolder = farmFolder.Text;
   doc.FarmFolder = m_pFarmFolder;
   // Setting OK before Close lets a ShowDialog caller tell saving apart from Cancel, which closes
   // without setting a result.
   DialogResult = DialogResult.OK;
   Close();
}

private void OptionsForm_Load (object sender, EventArgs e)
{
   // Runs on Load, after InitializeComponent, so localized text replaces the resource text.
   WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);

}
}
}
