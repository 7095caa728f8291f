/*
 * Progress window of a legacy material library conversion. The conversion's notify callback
 * (Module1.NotifyConvertLibProgress) sets the bar's range and position and closes the window at the end; Cancel sets
 * the notify object's stop flag, so the next callback stops the conversion.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanmeZo
{
    public class ConvertMaterialLib : Form
    {
        public ProgressBar progressBar1;
        private Button cancelButton;
        private Label label1;
        public unsafe CMyConvertLibNotify* m_pNotify;

        public ConvertMaterialLib()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.progressBar1 = new ProgressBar();
            this.cancelButton = new Button();
            this.label1 = new Label();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 9);
            this.label1.Size = new Size(320, 18);
            this.label1.Text = "Converting material library...";
            this.progressBar1.Location = new Point(12, 30);
            this.progressBar1.Size = new Size(320, 20);
            this.cancelButton.Location = new Point(257, 60);
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            this.ClientSize = new Size(344, 95);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConvertMaterialLib";
            this.Text = "Convert Material Library";
            this.ResumeLayout(false);
        }

        private unsafe void cancelButton_Click(object sender, EventArgs e)
        {
            if (m_pNotify != null)
                *(int*)((nint)m_pNotify + 8) = 1;
        }
    }
}
