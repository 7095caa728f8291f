/*
 * Fixed-size modal settings dialog with two public check boxes, Embed Textures and Generate
 * Thumbnails, whose states a caller reads after the OK button closes it with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanmeZo
{
    public class ConvertLibSettings : Form
    {
        private Button button1;
        public CheckBox EmbedTextures;
        public CheckBox GenThumbnails;
	private System.ComponentModel.Container components = null;
        public ConvertLibSettings()
        {
            // If building the controls fails, the form is disposed before the exception is
            // rethrown.
            try
            {
                InitializeComponent();
            }
            catch (Exception)
            {
                base.Dispose(true);
                throw;
            }
        }

	protected override void Dispose( bool disposing )
	{
		if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
		base.Dispose( disposing );
	}

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.EmbedTextures = new System.Windows.Forms.CheckBox();
            this.GenThumbnails = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(152, 95);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // EmbedTextures
            // 
            this.EmbedTextures.AutoSize = true;
            this.EmbedTextures.Location = new System.Drawing.Point(12, 12);
            this.EmbedTextures.Name = "EmbedTextures";
            this.EmbedTextures.Size = new System.Drawing.Size(103, 17);
            this.EmbedTextures.TabIndex = 1;
            this.EmbedTextures.Text = "Embed Textures";
            this.EmbedTextures.UseVisualStyleBackColor = true;
            // 
            // GenThumbnails
            // 
            this.GenThumbnails.AutoSize = true;
            this.GenThumbnails.Location = new System.Drawing.Point(12, 35);
            this.GenThumbnails.Name = "GenThumbnails";
            this.GenThumbnails.Size = new System.Drawing.Size(127, 17);
            this.GenThumbnails.TabIndex = 1;
            this.GenThumbnails.Text = "Generate Thumbnails";
            this.GenThumbnails.UseVisualStyleBackColor = true;
            // 
            // ConvertLibSettings
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(371, 130);
            this.Controls.Add(this.GenThumbnails);
            this.Controls.Add(this.EmbedTextures);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConvertLibSettings";
            this.Text = "Settings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
