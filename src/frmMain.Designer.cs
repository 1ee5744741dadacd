namespace welmeRen
{
    partial class frmMain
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
            this.lbCuaHang = new System.Windows.Forms.Label();
            this.btBanHang = new System.Windows.Forms.Button();
            this.btCauHinh = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbCuaHang
            // 
            this.lbCuaHang.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCuaHang.Location = new System.Drawing.Point(12, 9);
            this.lbCuaHang.Name = "lbCuaHang";
            this.lbCuaHang.Size = new System.Drawing.Size(360, 30);
            this.lbCuaHang.TabIndex = 0;
            this.lbCuaHang.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btBanHang
            // 
            this.btBanHang.Location = new System.Drawing.Point(12, 50);
            this.btBanHang.Name = "btBanHang";
            this.btBanHang.Size = new System.Drawing.Size(175, 50);
            this.btBanHang.TabIndex = 1;
            this.btBanHang.Text = "Bán hàng";
            this.btBanHang.UseVisualStyleBackColor = true;
            this.btBanHang.Click += new System.EventHandler(this.btBanHang_Click);
            // 
            // btCauHinh
            // 
            this.btCauHinh.Location = new System.Drawing.Point(197, 50);
            this.btCauHinh.Name = "btCauHinh";
            this.btCauHinh.Size = new System.Drawing.Size(175, 50);
            this.btCauHinh.TabIndex = 2;
            this.btCauHinh.Text = "Cấu hình";
            this.btCauHinh.UseVisualStyleBackColor = true;
            this.btCauHinh.Click += new System.EventHandler(this.btCauHinh_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 112);
            this.Controls.Add(this.btCauHinh);
            this.Controls.Add(this.btBanHang);
            this.Controls.Add(this.lbCuaHang);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "welmeRen";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbCuaHang;
        private System.Windows.Forms.Button btBanHang;
        private System.Windows.Forms.Button btCauHinh;
    }
}
