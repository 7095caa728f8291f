/*
 * Builds an orientation panel of three captioned spin boxes, each laid out and captioned from the
 * class's resources. A flag guards construction so a failed InitializeComponent disposes the
 * control. The Load handler localizes the panel, and Dispose frees the container and then the base
 * control.
 */
namespace LanmeZo
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.ExceptionServices;
    using System.Security.Permissions;
    using System.Windows.Forms;

    public class _METextureTabOrientation : UserControl
    {
        private NumericUpDown numericUpDown3;
        private NumericUpDown numericUpDown2;
        private Label label6;
        private NumericUpDown numericUpDown1;
        private Label label4;
        private Label label3;
        private Container components;

        public _METextureTabOrientation()
        {
            bool flag = false;
            try
            {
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

        private void DisposeComponents()
        {
            if (this.components != null)
            {
                IDisposable components = this.components;
                if (components != null)
                {
                    components.Dispose();
                }
            }
        }

        /// <summary>
        /// All three spin boxes show three decimals, step by 0.01 and stop at 1. BeginInit and
        /// EndInit wrap the property setup, and SuspendLayout and ResumeLayout hold off layout
        /// until every control has been added.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager info = null;
            int[] numArray6;
            int[] numArray5;
            int[] numArray4;
            int[] numArray3;
            int[] numArray2;
            int[] numArray = null;
            numArray2 = null;
            numArray3 = null;
            numArray4 = null;
            numArray5 = null;
            numArray6 = null;
            info = new ComponentResourceManager(typeof(_METextureTabOrientation));
            this.numericUpDown3 = new NumericUpDown();
            this.numericUpDown2 = new NumericUpDown();
            this.label6 = new Label();
            this.numericUpDown1 = new NumericUpDown();
            this.label4 = new Label();
            this.label3 = new Label();
            this.numericUpDown3.BeginInit();
            this.numericUpDown2.BeginInit();
            this.numericUpDown1.BeginInit();
            base.SuspendLayout();
            this.numericUpDown3.DecimalPlaces = 3;
            numArray = new int[] { 1, 0, 0, 0x20000 };
            this.numericUpDown3.Increment = new decimal(numArray);
            info.ApplyResources(this.numericUpDown3, "numericUpDown3");
            numArray2 = new int[] { 1, 0, 0, 0 };
            this.numericUpDown3.Maximum = new decimal(numArray2);
            this.numericUpDown3.Name = "numericUpDown3";
            this.numericUpDown2.DecimalPlaces = 3;
            numArray3 = new int[] { 1, 0, 0, 0x20000 };
            this.numericUpDown2.Increment = new decimal(numArray3);
            info.ApplyResources(this.numericUpDown2, "numericUpDown2");
            numArray4 = new int[] { 1, 0, 0, 0 };
            this.numericUpDown2.Maximum = new decimal(numArray4);
            this.numericUpDown2.Name = "numericUpDown2";
            info.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.numericUpDown1.DecimalPlaces = 3;
            numArray5 = new int[] { 1, 0, 0, 0x20000 };
            this.numericUpDown1.Increment = new decimal(numArray5);
            info.ApplyResources(this.numericUpDown1, "numericUpDown1");
            numArray6 = new int[] { 1, 0, 0, 0 };
            this.numericUpDown1.Maximum = new decimal(numArray6);
            this.numericUpDown1.Name = "numericUpDown1";
            info.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            info.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            info.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.numericUpDown3);
            base.Controls.Add(this.numericUpDown2);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.numericUpDown1);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Name = "_METextureTabOrientation";
            base.Load += new EventHandler(this._METextureTabOrientation_Load);
            this.numericUpDown3.EndInit();
            this.numericUpDown2.EndInit();
            this.numericUpDown1.EndInit();
            base.ResumeLayout(false);
        }

        private void _METextureTabOrientation_Load(object sender, EventArgs e)
        {
            WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    // The finally block makes sure the base control is disposed even if
                    // DisposeComponents fails.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
