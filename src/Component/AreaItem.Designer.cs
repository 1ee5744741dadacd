namespace welmeRen.Component
{
    partial class AreaItem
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
            this.fPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.lbTen = new System.Windows.Forms.Label();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.panelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // fPanel
            // 
            this.fPanel.BackColor = System.Drawing.Color.White;
            this.fPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fPanel.Location = new System.Drawing.Point(0, 27);
            this.fPanel.Name = "fPanel";
            this.fPanel.Size = new System.Drawing.Size(633, 82);
            this.fPanel.TabIndex = 1;
            // 
            // lbTen
            // 
            this.lbTen.AutoSize = true;
            this.lbTen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTen.Location = new System.Drawing.Point(3, 3);
            this.lbTen.Name = "lbTen";
            this.lbTen.Size = new System.Drawing.Size(24, 20);
            this.lbTen.TabIndex = 0;
            this.lbTen.Text = "kv";
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.Color.White;
            this.panelTitle.Controls.Add(this.lbTen);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(633, 27);
            this.panelTitle.TabIndex = 2;
            // 
            // AreaItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.fPanel);
            this.Name = "AreaItem";
            this.Size = new System.Drawing.Size(633, 109);
            this.Load += new System.EventHandler(this.AreaItem_Load);
            this.SizeChanged += new System.EventHandler(this.AreaItem_SizeChanged);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbTen;
        private System.Windows.Forms.FlowLayoutPanel fPanel;
        private System.Windows.Forms.Panel panelTitle;
    }
}
