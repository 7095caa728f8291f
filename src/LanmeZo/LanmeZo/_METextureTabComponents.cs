/*
 * Provides a user control holding five check boxes whose texts and placement come from the
 * resources and from the localizer. It keeps no state of its own. The constructor builds the
 * controls and disposes itself if that fails, and Load applies localization.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace LanmeZo
{
    public class _METextureTabComponents : UserControl
    {

        /// <summary>
        /// None of these boxes has an event handler wired in this class.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox5;

        private System.ComponentModel.Container components;

        public _METextureTabComponents()
        {
            bool flag = default(bool);
            try
			{
				// If this throws, flag stays false and the finally block disposes the control.
				this.InitializeComponent();
				flag = true;
			}
            finally
            {
				if (!flag)
				{
					base.Dispose(true);
				}
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
					if (this.components != null)
					{
						this.components.Dispose();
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
            ComponentResourceManager resources;
            resources = new System.ComponentModel.ComponentResourceManager(typeof(_METextureTabComponents));
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            base.SuspendLayout();
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.checkBox3, "checkBox3");
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.checkBox4, "checkBox4");
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.checkBox5, "checkBox5");
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.UseVisualStyleBackColor = true;
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.checkBox5);
            base.Controls.Add(this.checkBox4);
            base.Controls.Add(this.checkBox3);
            base.Controls.Add(this.checkBox2);
            base.Controls.Add(this.checkBox1);
            base.Name = "_METextureTabComponents";
            base.Load += new System.EventHandler(this._METextureTabComponents_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void _METextureTabComponents_Load(object sender, EventArgs e)
        {
            // Runs on Load rather than in the constructor, so localization happens just before the
            // control is first shown.
            WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
        }
    }
}
