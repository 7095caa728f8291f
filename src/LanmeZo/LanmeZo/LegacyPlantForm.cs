/*
 * Dialog for a plant's diameter, season and prune amount, held in public controls that the caller
 * reads after the dialog closes. Resources supply labels, layout and the seven season entries, and
 * the Load handler then localizes the finished form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace LanmeZo
{
    public class LegacyPlantForm : Form
    {
        /// <summary>
        /// With DialogResult set to OK, clicking it closes a modal showing and returns OK without
        /// needing a Click handler.
        /// </summary>
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Decimal bits give minimum 0.000001 (scale 6), maximum 100000000 and start value 0.01
        /// (scale 2), shown with two decimal places.
        /// </summary>
        public System.Windows.Forms.NumericUpDown Diameter;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox Season;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Ranges from the default minimum 0 up to 1, stepping by 0.01.
        /// </summary>
        public System.Windows.Forms.NumericUpDown Prune;
        private System.Windows.Forms.Label label3;
        private System.ComponentModel.Container components;

        public LegacyPlantForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LegacyPlantForm));
            this.button1 = new Button();
            this.Diameter = new NumericUpDown();
            this.label1 = new Label();
            this.Season = new ComboBox();
            this.label2 = new Label();
            this.Prune = new NumericUpDown();
            this.label3 = new Label();
            ((ISupportInitialize)(this.Diameter)).BeginInit();
            ((ISupportInitialize)(this.Prune)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // Diameter
            // 
            this.Diameter.DecimalPlaces = 2;
            resources.ApplyResources(this.Diameter, "Diameter");
            this.Diameter.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.Diameter.Minimum = new decimal(new int[] { 1, 0, 0, 393216 });
            this.Diameter.Name = "Diameter";
            this.Diameter.Value = new decimal(new int[] { 1, 0, 0, 131072 });
            this.Diameter.ValueChanged += new System.EventHandler(this.Diameter_ValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // Season
            // 
            this.Season.FormattingEnabled = true;
            this.Season.Items.AddRange(new object[] {
                resources.GetString("Season.Items"),
                resources.GetString("Season.Items1"),
                resources.GetString("Season.Items2"),
                resources.GetString("Season.Items3"),
                resources.GetString("Season.Items4"),
                resources.GetString("Season.Items5"),
                resources.GetString("Season.Items6")});
            resources.ApplyResources(this.Season, "Season");
            this.Season.Name = "Season";
            this.Season.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // Prune
            // 
            this.Prune.DecimalPlaces = 2;
            this.Prune.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            resources.ApplyResources(this.Prune, "Prune");
            this.Prune.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.Prune.Name = "Prune";
            this.Prune.ValueChanged += new System.EventHandler(this.Prune_ValueChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // LegacyPlantForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.Season);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Prune);
            this.Controls.Add(this.Diameter);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LegacyPlantForm";
            this.Load += new System.EventHandler(this.LegacyPlantForm_Load);
            this.Shown += new System.EventHandler(this.LegacyPlantForm_Shown);
            ((ISupportInitialize)(this.Diameter)).EndInit();
            ((ISupportInitialize)(this.Prune)).EndInit();
            this.ResumeLayout(false);
        }

        private void Diameter_ValueChanged(object sender, EventArgs e)
        {
         

        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
          
        }

        private void Prune_ValueChanged(object sender, EventArgs e)
        {
         
        }

        private void LegacyPlantForm_Shown(object sender, EventArgs e)
        {
           
        }

        private void LegacyPlantForm_Load(object sender, EventArgs e)
        {

            // Runs on Load, after InitializeComponent has applied resources, so the shared
            // localizer works on the fully built form.
            WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
