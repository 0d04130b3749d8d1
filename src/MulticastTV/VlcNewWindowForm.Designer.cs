namespace MulticastTV
{
    partial class VlcNewWindowForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VlcNewWindowForm));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.minimalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.muteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zapriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.minimalToolStripMenuItem,
            this.muteToolStripMenuItem,
            this.zapriToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // minimalToolStripMenuItem
            // 
            this.minimalToolStripMenuItem.Name = "minimalToolStripMenuItem";
            resources.ApplyResources(this.minimalToolStripMenuItem, "minimalToolStripMenuItem");
            this.minimalToolStripMenuItem.Click += new System.EventHandler(this.minimalToolStripMenuItem_Click);
            // 
            // muteToolStripMenuItem
            // 
            this.muteToolStripMenuItem.Name = "muteToolStripMenuItem";
            resources.ApplyResources(this.muteToolStripMenuItem, "muteToolStripMenuItem");
            this.muteToolStripMenuItem.Click += new System.EventHandler(this.muteToolStripMenuItem_Click);
            // 
            // zapriToolStripMenuItem
            // 
            this.zapriToolStripMenuItem.Name = "zapriToolStripMenuItem";
            resources.ApplyResources(this.zapriToolStripMenuItem, "zapriToolStripMenuItem");
            this.zapriToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // VlcNewWindowForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(4)))), ((int)(((byte)(4)))));
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.ControlBox = false;
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "VlcNewWindowForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VlcNewWindowForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VlcNewWindowForm_FormClosed);
            this.Load += new System.EventHandler(this.VlcNewWindowForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VlcNewWindowForm_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.VlcNewWindowForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.VlcNewWindowForm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.VlcNewWindowForm_MouseUp);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem zapriToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem minimalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem muteToolStripMenuItem;
    }
}
