/*
 * A modal prompt that returns a name. The caller sets m_pName and shows the form. Load passes the
 * form to the shared static localizer, and Shown copies m_pName into the text box. OK copies the
 * box back into m_pName before closing with DialogResult.OK. Cancel closes without touching
 * m_pName.
 */
#pragma warning disable 1591

namespace LanmeZo
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Resources;

    public class WinFormsLocalizer
    {
        /// <summary>
        /// This is shared by every form that uses it, and ViewName_Load calls through it, so it
        /// must be assigned before any dialog loads.
        /// </summary>
        public static valbeLiaLocalizer m_pLocalizer;
    }; //end class

    public class ViewName : System.Windows.Forms.Form
    {
        /// <summary>
        /// Serves as both input and output: it is read into the text box when the form is shown,
        /// and overwritten only on OK.
        /// </summary>
        public string m_pName;

        private System.Windows.Forms.TextBox editName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public ViewName()
        {
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        private void ReleaseComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }



        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = null;
            resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewName));
            editName = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            OK = new System.Windows.Forms.Button();
            Cancel = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // editName
            // 
            resources.ApplyResources(editName, "editName");
            editName.Name = "editName";
            editName.TextChanged += new System.EventHandler(Name_TextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // OK
            // 
            OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(OK, "OK");
            OK.Name = "OK";
            OK.UseVisualStyleBackColor = true;
            OK.Click += new System.EventHandler(OK_Click);
            // 
            // Cancel
            // 
            resources.ApplyResources(Cancel, "Cancel");
            Cancel.Name = "Cancel";
            Cancel.UseVisualStyleBackColor = true;
            Cancel.Click += new System.EventHandler(Cancel_Click);
            // 
            // ViewName
            // 
            AcceptButton = OK;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(Cancel);
            Controls.Add(OK);
            Controls.Add(label1);
            Controls.Add(editName);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ViewName";
            Load += new System.EventHandler(ViewName_Load);
            Shown += new System.EventHandler(ViewName_Shown);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        #region Event Handlers

        private void Name_TextChanged(object sender, System.EventArgs e)
        {
        }

        private void Cancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void OK_Click(object sender, System.EventArgs e)
        {
            // Stored before Close so the caller can read the entered text after the dialog
            // returns.
            m_pName = editName.Text;
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void ViewName_Shown(object sender, System.EventArgs e)
        {
            // Runs on Shown, which follows Load, so a name assigned after construction is still
            // displayed; a null name leaves the box empty.
            editName.Text = m_pName;
        }

        private void ViewName_Load(object sender, System.EventArgs e)
        {
            WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Base disposal sits in finally so it still runs if releasing the components throws.
            if (disposing)
            {
                try
                {
                    ReleaseComponents();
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
        #endregion
    };
    #pragma warning restore 1591

};//end namespace
