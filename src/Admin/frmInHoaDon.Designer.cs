namespace welmeRen
{
    partial class frmInHoaDon
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser webHoaDon;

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
            this.webHoaDon = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webHoaDon
            // 
            this.webHoaDon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webHoaDon.Location = new System.Drawing.Point(0, 0);
            this.webHoaDon.MinimumSize = new System.Drawing.Size(20, 20);
            this.webHoaDon.Name = "webHoaDon";
            this.webHoaDon.Size = new System.Drawing.Size(124, 20);
            this.webHoaDon.TabIndex = 0;
            // 
            // frmInHoaDon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(124, 10);
            this.Controls.Add(this.webHoaDon);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInHoaDon";
            this.ShowIcon = false;
            this.Text = "In hóa đơn";
            this.Load += new System.EventHandler(this.frmIn_Load);
            this.ResumeLayout(false);
        }
    }
}
