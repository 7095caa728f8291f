/*
 * A small dialog whose bar and button take their text, size and position from the form's
 * resources. On Load, the form is passed to the localizer in m_pLocalizer. Cancel sets
 * DialogResult and closes the form. The caller must assign m_pLocalizer before the form is shown.
 */
namespace GarbeRia
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class ProgressForm2 : Form
    {
        private Button button1;
        /// <summary>
        /// The bar is public, so callers set its value directly while the work runs.
        /// </summary>
        public ProgressBar progressBar1;
        public valbeLiaLocalizer m_pLocalizer;
        private Container components;

        public ProgressForm2()
        {
            try
            {
                this.InitializeComponent();
            }
            catch
            {
                // A failed setup disposes the half-built form before rethrowing the error.
                base.Dispose(true);
                throw;
            }
        }

        private void DisposeComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close, so ShowDialog returns Cancel to the caller.
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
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
            ComponentResourceManager manager = new ComponentResourceManager(typeof(ProgressForm2));
            this.progressBar1 = new ProgressBar();
            this.button1 = new Button();
            base.SuspendLayout();
            manager.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            manager.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            manager.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressForm2";
            this.Load += new EventHandler(this.ProgressForm2_Load);
            base.ResumeLayout(false);
        }

        private void ProgressForm2_Load(object sender, EventArgs e)
        {
            // If m_pLocalizer is still null when the form first loads, this line throws.
            this.m_pLocalizer.LocalizeForm(this);
        }
    }
}
