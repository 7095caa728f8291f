namespace LanmeZo
{
    using Microsoft.VisualC;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    
    public partial class _MEPreview : UserControl
    {
        private IContainer components;
        
        public unsafe CMaterialPreview* m_pPreview;
        
        public unsafe void* m_pThumbnail;
        
        public int m_ThumbnailLength;
        
        public int m_PreviewGeometry;
        
        public int m_PreviewEngine;
        
        public Single m_PreviewScale;
        
        public Single m_ToMeters;
        
        private ContextMenuStrip contextMenuStrip1;
        
        private ToolStripMenuItem sphereToolStripMenuItem;
        
        private ToolStripMenuItem cubeToolStripMenuItem;
        
        private ToolStripMenuItem slabToolStripMenuItem;
        
        private ToolStripSeparator toolStripSeparator1;
        
        private ToolTip toolTip1;
        
        private ToolStripSeparator toolStripSeparator2;
        
        private ToolStripMenuItem pathTracerToolStripMenuItem;
        
        private ToolStripMenuItem previewScaleToolStripMenuItem;
        
        private Boolean bLocalized;
        
        public _MEPreview.PreviewGeometryChangedHandler m_PreviewGeometryChanged;
        
        public int m_bIgnore;
        
        private unsafe void ReleaseResources()
        {
            if (components != null)
            {
                components.Dispose();
            }
            if (m_pPreview != null)
            {
                Native.DeleteMaterialPreview(m_pPreview, 1u);
            }
            if (m_pThumbnail != null)
            {
                Native.Delete(m_pThumbnail);
            }
        }
        
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(_MEPreview));
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.sphereToolStripMenuItem = new ToolStripMenuItem();
            this.cubeToolStripMenuItem = new ToolStripMenuItem();
            this.slabToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.previewScaleToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.pathTracerToolStripMenuItem = new ToolStripMenuItem();
            this.toolTip1 = new ToolTip(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
                this.sphereToolStripMenuItem,
                this.cubeToolStripMenuItem,
                this.slabToolStripMenuItem,
                this.toolStripSeparator1,
                this.previewScaleToolStripMenuItem,
                this.toolStripSeparator2,
                this.pathTracerToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Opening += new CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // sphereToolStripMenuItem
            // 
            this.sphereToolStripMenuItem.Name = "sphereToolStripMenuItem";
            resources.ApplyResources(this.sphereToolStripMenuItem, "sphereToolStripMenuItem");
            this.sphereToolStripMenuItem.Click += new EventHandler(this.sphereToolStripMenuItem_Click);
            // 
            // cubeToolStripMenuItem
            // 
            this.cubeToolStripMenuItem.Name = "cubeToolStripMenuItem";
            resources.ApplyResources(this.cubeToolStripMenuItem, "cubeToolStripMenuItem");
            this.cubeToolStripMenuItem.Click += new EventHandler(this.cubeToolStripMenuItem_Click);
            // 
            // slabToolStripMenuItem
            // 
            this.slabToolStripMenuItem.Name = "slabToolStripMenuItem";
            resources.ApplyResources(this.slabToolStripMenuItem, "slabToolStripMenuItem");
            this.slabToolStripMenuItem.Click += new EventHandler(this.slabToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // previewScaleToolStripMenuItem
            // 
            this.previewScaleToolStripMenuItem.Name = "previewScaleToolStripMenuItem";
            resources.ApplyResources(this.previewScaleToolStripMenuItem, "previewScaleToolStripMenuItem");
            this.previewScaleToolStripMenuItem.Click += new EventHandler(this.previewScaleToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // pathTracerToolStripMenuItem
            // 
            this.pathTracerToolStripMenuItem.Name = "pathTracerToolStripMenuItem";
            resources.ApplyResources(this.pathTracerToolStripMenuItem, "pathTracerToolStripMenuItem");
            this.pathTracerToolStripMenuItem.Click += new EventHandler(this.pathTracerToolStripMenuItem_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.Popup += new PopupEventHandler(this.toolTip1_Popup);
            // 
            // _MEPreview
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Name = "_MEPreview";
            this.Load += new EventHandler(this._MEPreview_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        
        public unsafe void Start()
        {
            Native.StartPreview(m_pPreview);
        }
        
        public unsafe void Stop()
        {
            Native.StopPreview(m_pPreview);
        }
        
        private void sphereToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            if (m_bIgnore == 0)
            {
                m_PreviewGeometry = 0;
                raise_PreviewGeometryChanged(this);
            }
        }
        
        private void cubeToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            if (m_bIgnore == 0)
            {
                m_PreviewGeometry = 1;
                raise_PreviewGeometryChanged(this);
            }
        }
        
        private void slabToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            if (m_bIgnore == 0)
            {
                m_PreviewGeometry = 2;
                raise_PreviewGeometryChanged(this);
            }
        }
        
        private void pathTracerToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            if (m_bIgnore == 0)
            {
                pathTracerToolStripMenuItem.Checked = !pathTracerToolStripMenuItem.Checked;
                m_PreviewEngine = pathTracerToolStripMenuItem.Checked ? 1 : 0;
                raise_PreviewGeometryChanged(this);
            }
        }
        
        public event _MEPreview.PreviewGeometryChangedHandler PreviewGeometryChanged
        {
            add
            {
                m_PreviewGeometryChanged = (PreviewGeometryChangedHandler)Delegate.Combine(m_PreviewGeometryChanged, value);
            }
            remove
            {
                m_PreviewGeometryChanged = (PreviewGeometryChangedHandler)Delegate.Remove(m_PreviewGeometryChanged, value);
            }
        }
        
        public void raise_PreviewGeometryChanged(Object pObject)
        {
            if (m_PreviewGeometryChanged != null)
            {
                m_PreviewGeometryChanged(pObject);
            }
        }
        
        private void toolTip1_Popup(Object sender, PopupEventArgs e)
        {
        }
        
        private void _MEPreview_Load(Object sender, EventArgs e)
        {
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseResources();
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
        
        public delegate void PreviewGeometryChangedHandler(Object pObject);
    }
}
