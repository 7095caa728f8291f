/*
 * Dialog with a sorted, multi-select list of views. OK closes it, and the button's DialogResult
 * makes ShowDialog return OK. Text is localized on load.
 */
using System;
using System.Windows.Forms;

namespace LanmeZo
{
    public partial class SelectViewForm : Form
    {
        /// <summary>
        /// Public, so outside code can fill it and read the selections.
        /// </summary>
        public ListBox listBox1;
        public SelectViewForm()
        {
            InitializeComponent();
        }

        private void OK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void SelectViewForm_Load(object sender, EventArgs e)
        {
            WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
        }
    }
}
