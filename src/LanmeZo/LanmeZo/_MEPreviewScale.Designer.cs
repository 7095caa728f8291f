namespace LanmeZo
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    
    public class _MEPreviewScale : Form
    {
        private Button button1;
        
        public NumericUpDown previewScale;
        
        private Container components;
        
        public _MEPreviewScale()
        {
            try
            {
                InitializeComponent();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }
        
        private void DisposeComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(_MEPreviewScale));
            this.button1 = new Button();
            this.previewScale = new NumericUpDown();
            ((ISupportInitialize)(this.previewScale)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // previewScale
            // 
            this.previewScale.DecimalPlaces = 2;
            resources.ApplyResources(this.previewScale, "previewScale");
            this.previewScale.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.previewScale.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            this.previewScale.Name = "previewScale";
            this.previewScale.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // _MEPreviewScale
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.previewScale);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_MEPreviewScale";
            this.Load += new EventHandler(this._MEPreviewScale_Load);
            ((ISupportInitialize)(this.previewScale)).EndInit();
            this.ResumeLayout(false);
        }
        
        private void _MEPreviewScale_Load(Object sender, EventArgs e)
        {
            WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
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
    }
}
