/*
 * Builds a masking settings panel with a three-item drop-down, a button, two check boxes and two
 * three-decimal spin boxes, all placed and captioned from the class's resources. The constructor
 * runs InitializeComponent, the Load event passes the finished control to the shared localizer,
 * and Dispose releases the component container before the base control.
 */
namespace LanmeZo
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.ExceptionServices;
    using System.Security.Permissions;
    using System.Windows.Forms;

    public class _METextureTabMasking : UserControl
    {
        private ComboBox comboBox1;
        private Button button1;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private NumericUpDown numericUpDown2;
        private NumericUpDown numericUpDown1;
        private Label label4;
        private Label label3;
        private Label label1;
        private Label label2;
        private Container components;

        /// <summary>
        /// If InitializeComponent throws, flag stays false, and the finally block disposes the
        /// half-built control before the exception propagates.
        /// </summary>
        public _METextureTabMasking()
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
        /// Each spin box steps by 0.01 (decimal bits with scale 2, so 1 becomes 0.01) and is capped
        /// at 1. BeginInit and EndInit bracket the setup so these properties are applied as one
        /// batch.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager info = null;
            int[] numArray6;
            int[] numArray5;
            int[] numArray4;
            int[] numArray3;
            object[] objArray = null;
            numArray3 = null;
            numArray4 = null;
            numArray5 = null;
            numArray6 = null;
            info = new ComponentResourceManager(typeof(_METextureTabMasking));
            this.comboBox1 = new ComboBox();
            this.button1 = new Button();
            this.checkBox1 = new CheckBox();
            this.checkBox2 = new CheckBox();
            this.numericUpDown2 = new NumericUpDown();
            this.numericUpDown1 = new NumericUpDown();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.numericUpDown2.BeginInit();
            this.numericUpDown1.BeginInit();
            base.SuspendLayout();
            this.comboBox1.FormattingEnabled = true;
            objArray = new object[] { info.GetString("comboBox1.Items"), info.GetString("comboBox1.Items1"), info.GetString("comboBox1.Items2") };
            this.comboBox1.Items.AddRange(objArray);
            info.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.Name = "comboBox1";
            info.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            info.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            info.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.numericUpDown2.DecimalPlaces = 3;
            numArray3 = new int[] { 1, 0, 0, 0x20000 };
            this.numericUpDown2.Increment = new decimal(numArray3);
            info.ApplyResources(this.numericUpDown2, "numericUpDown2");
            numArray4 = new int[] { 1, 0, 0, 0 };
            this.numericUpDown2.Maximum = new decimal(numArray4);
            this.numericUpDown2.Name = "numericUpDown2";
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
            info.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            info.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            info.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.numericUpDown2);
            base.Controls.Add(this.numericUpDown1);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.checkBox2);
            base.Controls.Add(this.checkBox1);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.comboBox1);
            base.Name = "_METextureTabMasking";
            base.Load += new EventHandler(this._METextureTabMasking_Load);
            this.numericUpDown2.EndInit();
            this.numericUpDown1.EndInit();
            base.ResumeLayout(false);
        }

        private void _METextureTabMasking_Load(object sender, EventArgs e)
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
                    // Because base.Dispose runs in a finally block, the control is released even
                    // if disposing the container throws.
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
