/*
 * A user control of render options: colour, material and plant check boxes, a pass count, and
 * autosave with a pass interval and a Browse button. Layout and text come from the resource file.
 * It also hosts a RenderTabForm inside RenderTabPanel. Like ObjectProps, it carries a native host
 * pointer and an m_bIgnore flag.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace LanmeZo
{
	/// <summary>
	/// Summary description for tabRenderSettings.
	/// </summary>
	public partial class tabRenderSettings : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel RenderTabPanel;
		private System.Windows.Forms.CheckBox checkUseObjectColors;
		private System.Windows.Forms.CheckBox checkUseMaterials;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown Passes;
		private System.Windows.Forms.CheckBox checkUsePlants;
		private System.Windows.Forms.CheckBox Autosave;
		private System.Windows.Forms.NumericUpDown AutosavePasses;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label AutosaveFileName;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.Button Browse;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.ComponentModel.IContainer components;

		public RenderTabForm		pRenderTabForm;

		public unsafe CCPServices	  *m_pHost;

		public int  m_bIgnore;

		string autosavePath = null;

		public tabRenderSettings()
		{

			// This call is required by the WinForms Designer.
			InitializeComponent();

			// Create a new instance of RenderTabForm.
			pRenderTabForm = new RenderTabForm();
			// This must follow InitializeComponent, which is what creates RenderTabPanel.
			RenderTabPanel.Controls.Add(pRenderTabForm);
		}

		/// <summary>
		/// Passes accepts 0 to 100000. AutosavePasses accepts 1 to 100000 and starts at 1, so an
		/// autosave interval of zero cannot be entered.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tabRenderSettings));
			this.label2 = new System.Windows.Forms.Label();
			this.RenderTabPanel = new System.Windows.Forms.Panel();
			this.checkUseObjectColors = new System.Windows.Forms.CheckBox();
			this.checkUseMaterials = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.Passes = new System.Windows.Forms.NumericUpDown();
			this.checkUsePlants = new System.Windows.Forms.CheckBox();
			this.Autosave = new System.Windows.Forms.CheckBox();
			this.AutosavePasses = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.AutosaveFileName = new System.Windows.Forms.Label();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.Browse = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.Passes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AutosavePasses)).BeginInit();
			this.SuspendLayout();
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.ForeColor = System.Drawing.Color.DarkBlue;
			this.label2.Name = "label2";
			// 
			// RenderTabPanel
			// 
			resources.ApplyResources(this.RenderTabPanel, "RenderTabPanel");
			this.RenderTabPanel.Name = "RenderTabPanel";
			// 
			// checkUseObjectColors
			// 
			resources.ApplyResources(this.checkUseObjectColors, "checkUseObjectColors");
			this.checkUseObjectColors.Name = "checkUseObjectColors";
			this.checkUseObjectColors.UseVisualStyleBackColor = true;
			this.checkUseObjectColors.CheckedChanged += new System.EventHandler(this.checkUseObjectColors_CheckedChanged);
			// 
			// checkUseMaterials
			// 
			resources.ApplyResources(this.checkUseMaterials, "checkUseMaterials");
			this.checkUseMaterials.Name = "checkUseMaterials";
			this.checkUseMaterials.UseVisualStyleBackColor = true;
			this.checkUseMaterials.CheckedChanged += new System.EventHandler(this.checkUseMaterials_CheckedChanged);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// Passes
			// 
			resources.ApplyResources(this.Passes, "Passes");
			this.Passes.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
			this.Passes.Name = "Passes";
			this.Passes.ValueChanged += new System.EventHandler(this.Passes_ValueChanged);
			// 
			// checkUsePlants
			// 
			resources.ApplyResources(this.checkUsePlants, "checkUsePlants");
			this.checkUsePlants.Name = "checkUsePlants";
			this.checkUsePlants.UseVisualStyleBackColor = true;
			this.checkUsePlants.CheckedChanged += new System.EventHandler(this.checkUsePlants_CheckedChanged);
			// 
			// Autosave
			// 
			resources.ApplyResources(this.Autosave, "Autosave");
			this.Autosave.Name = "Autosave";
			this.Autosave.UseVisualStyleBackColor = true;
			this.Autosave.CheckedChanged += new System.EventHandler(this.Autosave_CheckedChanged);
			// 
			// AutosavePasses
			// 
			resources.ApplyResources(this.AutosavePasses, "AutosavePasses");
			this.AutosavePasses.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
			this.AutosavePasses.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.AutosavePasses.Name = "AutosavePasses";
			this.AutosavePasses.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.AutosavePasses.ValueChanged += new System.EventHandler(this.AutosavePasses_ValueChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// AutosaveFileName
			// 
			resources.ApplyResources(this.AutosaveFileName, "AutosaveFileName");
			this.AutosaveFileName.Name = "AutosaveFileName";
			// 
			// Browse
			// 
			resources.ApplyResources(this.Browse, "Browse");
			this.Browse.Name = "Browse";
			this.Browse.UseVisualStyleBackColor = true;
			this.Browse.Click += new System.EventHandler(this.Browse_Click);
			// 
			// toolTip1
			// 
			this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
			// 
			// tabRenderSettings
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.Browse);
			this.Controls.Add(this.AutosaveFileName);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.Autosave);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.RenderTabPanel);
			this.Controls.Add(this.checkUseObjectColors);
			this.Controls.Add(this.checkUsePlants);
			this.Controls.Add(this.checkUseMaterials);
			this.Controls.Add(this.AutosavePasses);
			this.Controls.Add(this.Passes);
			this.Controls.Add(this.label5);
			this.Name = "tabRenderSettings";
			this.Load += new System.EventHandler(this.tabRenderSettings_Load);
			((System.ComponentModel.ISupportInitialize)(this.Passes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AutosavePasses)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private void toolTip1_Popup(object sender, PopupEventArgs e)
		{
		}

		private void tabRenderSettings_Load(object sender, EventArgs e)
		{
			// This runs on Load, after ApplyResources in the constructor, so localized text
			// replaces the resource text. WinFormsLocalizer.m_pLocalizer must be set before the
			// control loads.
			WinFormsLocalizer.m_pLocalizer.LocalizeForm (this);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose( bool disposing )
		{
			if( disposing )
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
					base.Dispose( disposing );
				}
			}
			else
			{
				base.Dispose( false );
			}
		}
	}
}
