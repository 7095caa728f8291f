/*
 * A 24-pixel flat button that flips a locked flag on each click, showing image 1 when locked and
 * image 0 when unlocked. The Locked property reads and sets the flag and keeps the image in step.
 */
namespace LanmeZo {

using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public class LockButton : System.Windows.Forms.UserControl
{
    private bool m_bLocked;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.ImageList imageList1;
    private System.ComponentModel.IContainer components;

public LockButton()
{
    // The flag is set only after InitializeComponent returns, so a failure disposes the control
    // while the exception still propagates.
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

private void DisposeResources()
{
    if (this.components != null)
    {
        this.components.Dispose();
    }
}

private void InitializeComponent()
{
    ComponentResourceManager componentResourceManager = null;
    this.components = new System.ComponentModel.Container();
    componentResourceManager = new ComponentResourceManager(typeof(LockButton));
    this.button1 = new System.Windows.Forms.Button();
    this.imageList1 = new System.Windows.Forms.ImageList(this.components);
    base.SuspendLayout();
    this.button1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
    this.button1.FlatAppearance.BorderSize = 0;
    this.button1.FlatAppearance.MouseDownBackColor = Color.Transparent;
    this.button1.FlatAppearance.MouseOverBackColor = Color.Transparent;
    this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button1.ImageIndex = 0;
    this.button1.ImageList = this.imageList1;
    this.button1.Location = new System.Drawing.Point(0, 0);
    this.button1.Name = "button1";
    this.button1.Size = new System.Drawing.Size(24, 24);
    this.button1.TabIndex = 0;
    this.button1.UseVisualStyleBackColor = true;
    this.button1.Click += new System.EventHandler(button1_Click);
    this.imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)componentResourceManager.GetObject("imageList1.ImageStream");
    this.imageList1.TransparentColor = Color.Transparent;
    this.imageList1.Images.SetKeyName(0, "unlocked2.png");
    this.imageList1.Images.SetKeyName(1, "locked2.png");
    base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
    base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    base.Controls.Add(this.button1);
    base.Name = "LockButton";
    base.Size = new System.Drawing.Size(24, 24);
    base.ResumeLayout(performLayout: false);
}

    public bool Locked
    {
        // U1 marshals the bool as a single byte.
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return this.m_bLocked;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            this.m_bLocked = value;
            this.button1.ImageIndex = (this.m_bLocked ? 1 : 0);
        }
    }

private void button1_Click(object sender, EventArgs e)
{
    // XOR with true flips the flag, and the image follows just as in the setter.
    this.m_bLocked = this.m_bLocked ^ true;
    this.button1.ImageIndex = (this.m_bLocked ? 1 : 0);
}

[HandleProcessCorruptedStateExceptions]
protected override void Dispose(bool e)
{
    // Components are released only when disposing, and base.Dispose runs in finally.
    if (e)
    {
        try
        {
            this.DisposeResources();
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
