/*
 * Builds a fixed-size decal dialog: a toolbar of three image-only buttons whose images come from
 * the form's resources, a details-view list that stretches with the window, and a Close button.
 * The constructor does nothing beyond InitializeComponent, and Dispose later releases the
 * components container that owns the context menu.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanmeZo
{
    /// <summary>
    /// Summary description for Decals.
    /// </summary>
    public class Decals : System.Windows.Forms.Form
    {
        // Declare instances of the new controls.
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;

        /// <summary>
        /// Owned by components, so Dispose releases it; its New entry opens a flyout holding the
        /// planar decal item.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip decalMenu;
        private System.Windows.Forms.ToolStripMenuItem newDecalFlyout;
        private System.Windows.Forms.ToolStripMenuItem newDecal;
        private System.Windows.Forms.ToolStripMenuItem decalProperties;
        private System.Windows.Forms.ToolStripMenuItem decalEditPosition;
        private System.Windows.Forms.ToolStripMenuItem decalMoveUp;
        private System.Windows.Forms.ToolStripMenuItem decalMoveDown;
        private System.Windows.Forms.ToolStripMenuItem decalRemove;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        /// <summary>
        /// Required component container for the Designer.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Constructor.
        /// </summary>
        public Decals()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates every control before setting any of them, and suspends layout on the toolbar,
        /// menu and form so that all the size and position changes are applied in one pass by the
        /// closing ResumeLayout and PerformLayout calls.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Decals));
            this.toolStrip1 = new ToolStrip();
            this.okButton = new Button();
            this.listView1 = new ListView();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripButton3 = new ToolStripButton();
            // Instantiate the new menu items.
            this.decalMenu = new ContextMenuStrip(this.components);
            this.newDecalFlyout = new ToolStripMenuItem();
            this.newDecal = new ToolStripMenuItem();
            this.decalProperties = new ToolStripMenuItem();
            this.decalEditPosition = new ToolStripMenuItem();
            this.decalMoveUp = new ToolStripMenuItem();
            this.decalMoveDown = new ToolStripMenuItem();
            this.decalRemove = new ToolStripMenuItem();
            this.openFileDialog1 = new OpenFileDialog();
            this.toolStrip1.SuspendLayout();
            this.decalMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.Items.Add(toolStripButton1);
            toolStrip1.Items.Add(toolStripButton2);
            toolStrip1.Items.Add(toolStripButton3);
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(370, 25);
            toolStrip1.TabIndex = 0;
            toolStrip1.Text = "toolStrip1";
            // 
            // okButton
            // 
            okButton.Location = new Point(149, 135);
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 16;
            okButton.Text = "Close";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += (sender, e) => this.Close();
            // 
            // listView1
            // 
            listView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listView1.Location = new Point(0, 29);
            listView1.Name = "listView1";
            listView1.Size = new Size(370, 97);
            listView1.TabIndex = 17;
            listView1.UseCompatibleStateImageBehavior = false;
            listView1.View = View.Details;
            // 
            // toolStripButton1
            // 
            toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton1.Image = ((Image)(resources.GetObject("toolStripButton1.Image")));
            toolStripButton1.ImageTransparentColor = Color.Magenta;
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.Size = new Size(23, 22);
            toolStripButton1.Text = "toolStripButton1";
            // 
            // toolStripButton2
            // 
            toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton2.Image = ((Image)(resources.GetObject("toolStripButton2.Image")));
            toolStripButton2.ImageTransparentColor = Color.Magenta;
            toolStripButton2.Name = "toolStripButton2";
            toolStripButton2.Size = new Size(23, 22);
            toolStripButton2.Text = "toolStripButton2";
            // 
            // toolStripButton3
            // 
            toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton3.Image = ((Image)(resources.GetObject("toolStripButton3.Image")));
            toolStripButton3.ImageTransparentColor = Color.Magenta;
            toolStripButton3.Name = "toolStripButton3";
            toolStripButton3.Size = new Size(23, 22);
            toolStripButton3.Text = "toolStripButton3";
            // 
            // decalMenu
            // 
            this.decalMenu.Items.AddRange(new ToolStripItem[] {
                this.newDecalFlyout,
                this.decalProperties,
                this.decalEditPosition,
                this.decalMoveUp,
                this.decalMoveDown,
                this.decalRemove});
            this.decalMenu.Name = "decalMenu";
            this.decalMenu.Size = new Size(219, 136);
            // 
            // newDecalFlyout
            // 
            this.newDecalFlyout.DropDownItems.AddRange(new ToolStripItem[] {
                this.newDecal});
            this.newDecalFlyout.Name = "newDecalFlyout";
            this.newDecalFlyout.Size = new Size(218, 22);
            this.newDecalFlyout.Text = "New";
            //
            // newDecal
            // 
            this.newDecal.Name = "newDecal";
            this.newDecal.Size = new Size(156, 22);
            this.newDecal.Text = "Planar Decal...";
            // 
            // decalProperties
            // 
            this.decalProperties.Enabled = false;
            this.decalProperties.Name = "decalProperties";
            this.decalProperties.Size = new Size(218, 22);
            this.decalProperties.Text = "Properties...";
            // 
            // decalEditPosition
            // 
            this.decalEditPosition.Enabled = false;
            this.decalEditPosition.Name = "decalEditPosition";
            this.decalEditPosition.Size = new Size(218, 22);
            this.decalEditPosition.Text = "Edit Position and Location <";
            // 
            // decalMoveUp
            // 
            this.decalMoveUp.Enabled = false;
            this.decalMoveUp.Name = "decalMoveUp";
            this.decalMoveUp.Size = new Size(218, 22);
            this.decalMoveUp.Text = "Move Up";
            // 
            // decalMoveDown
            // 
            this.decalMoveDown.Enabled = false;
            this.decalMoveDown.Name = "decalMoveDown";
            this.decalMoveDown.Size = new Size(218, 22);
            this.decalMoveDown.Text = "Move Down";
            // 
            // decalRemove
            // 
            this.decalRemove.Enabled = false;
            this.decalRemove.Name = "decalRemove";
            this.decalRemove.Size = new Size(218, 22);
            this.decalRemove.Text = "Remove...";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // Decals
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 166);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Controls.Add(listView1);
            this.Controls.Add(okButton);
            this.Controls.Add(toolStrip1);
            this.Name = "Decals";
            this.Text = "Decals";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.decalMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit Dispose, not when called from
            // finalization.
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
