namespace welmeRen
{
    partial class frmBanHang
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
            this.pnKhuVuc = new System.Windows.Forms.Panel();
            this.pnMenu = new System.Windows.Forms.Panel();
            this.flpDanhMuc = new System.Windows.Forms.FlowLayoutPanel();
            this.flpHang = new System.Windows.Forms.FlowLayoutPanel();
            this.pnHoaDon = new System.Windows.Forms.Panel();
            this.lbTenBan = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lbBatDau = new System.Windows.Forms.Label();
            this.lbKetThuc = new System.Windows.Forms.Label();
            this.lbTongCong = new System.Windows.Forms.Label();
            this.lbSauKhiGiam = new System.Windows.Forms.Label();
            this.lbPhaiThanhToan = new System.Windows.Forms.Label();
            this.dgvHoaDon = new System.Windows.Forms.DataGridView();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSTT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDonGia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colThanhTien = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCong = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colTru = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colXoa = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tbxGiamThem = new System.Windows.Forms.TextBox();
            this.tbxGiamTien = new System.Windows.Forms.TextBox();
            this.tbxGhiChu = new System.Windows.Forms.TextBox();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.pnMenu.SuspendLayout();
            this.pnHoaDon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoaDon)).BeginInit();
            this.SuspendLayout();
            // 
            // pnKhuVuc
            // 
            this.pnKhuVuc.AutoScroll = true;
            this.pnKhuVuc.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pnKhuVuc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnKhuVuc.Name = "pnKhuVuc";
            // 
            // pnMenu
            // 
            this.pnMenu.Controls.Add(this.flpHang);
            this.pnMenu.Controls.Add(this.flpDanhMuc);
            this.pnMenu.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnMenu.Name = "pnMenu";
            this.pnMenu.Size = new System.Drawing.Size(670, 230);
            // 
            // flpDanhMuc
            // 
            this.flpDanhMuc.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpDanhMuc.Name = "flpDanhMuc";
            this.flpDanhMuc.Size = new System.Drawing.Size(670, 45);
            // 
            // flpHang
            // 
            this.flpHang.AutoScroll = true;
            this.flpHang.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpHang.Name = "flpHang";
            // 
            // pnHoaDon
            // 
            this.pnHoaDon.BackColor = System.Drawing.Color.White;
            this.pnHoaDon.Controls.Add(this.lbTenBan);
            this.pnHoaDon.Controls.Add(this.label1);
            this.pnHoaDon.Controls.Add(this.label2);
            this.pnHoaDon.Controls.Add(this.label3);
            this.pnHoaDon.Controls.Add(this.label4);
            this.pnHoaDon.Controls.Add(this.label5);
            this.pnHoaDon.Controls.Add(this.label6);
            this.pnHoaDon.Controls.Add(this.label7);
            this.pnHoaDon.Controls.Add(this.label8);
            this.pnHoaDon.Controls.Add(this.lbBatDau);
            this.pnHoaDon.Controls.Add(this.lbKetThuc);
            this.pnHoaDon.Controls.Add(this.lbTongCong);
            this.pnHoaDon.Controls.Add(this.lbSauKhiGiam);
            this.pnHoaDon.Controls.Add(this.lbPhaiThanhToan);
            this.pnHoaDon.Controls.Add(this.dgvHoaDon);
            this.pnHoaDon.Controls.Add(this.tbxGiamThem);
            this.pnHoaDon.Controls.Add(this.tbxGiamTien);
            this.pnHoaDon.Controls.Add(this.tbxGhiChu);
            this.pnHoaDon.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnHoaDon.Name = "pnHoaDon";
            this.pnHoaDon.Size = new System.Drawing.Size(430, 650);
            // 
            // lbTenBan
            // 
            this.lbTenBan.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTenBan.Location = new System.Drawing.Point(10, 10);
            this.lbTenBan.Name = "lbTenBan";
            this.lbTenBan.Size = new System.Drawing.Size(410, 30);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.Text = "Bắt đầu:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(215, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 20);
            this.label2.Text = "Kết thúc:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 410);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 20);
            this.label3.Text = "Tổng cộng:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 435);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(130, 20);
            this.label4.Text = "Sau khi giảm:";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 460);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(130, 20);
            this.label5.Text = "Giảm thêm (%):";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(220, 460);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 20);
            this.label6.Text = "Tiền giảm:";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 490);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(130, 20);
            this.label7.Text = "Phải thanh toán:";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 520);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(130, 20);
            this.label8.Text = "Ghi chú:";
            // 
            // lbBatDau
            // 
            this.lbBatDau.Location = new System.Drawing.Point(80, 45);
            this.lbBatDau.Name = "lbBatDau";
            this.lbBatDau.Size = new System.Drawing.Size(130, 20);
            // 
            // lbKetThuc
            // 
            this.lbKetThuc.Location = new System.Drawing.Point(285, 45);
            this.lbKetThuc.Name = "lbKetThuc";
            this.lbKetThuc.Size = new System.Drawing.Size(135, 20);
            // 
            // lbTongCong
            // 
            this.lbTongCong.Location = new System.Drawing.Point(150, 410);
            this.lbTongCong.Name = "lbTongCong";
            this.lbTongCong.Size = new System.Drawing.Size(270, 20);
            // 
            // lbSauKhiGiam
            // 
            this.lbSauKhiGiam.Location = new System.Drawing.Point(150, 435);
            this.lbSauKhiGiam.Name = "lbSauKhiGiam";
            this.lbSauKhiGiam.Size = new System.Drawing.Size(270, 20);
            // 
            // lbPhaiThanhToan
            // 
            this.lbPhaiThanhToan.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPhaiThanhToan.Location = new System.Drawing.Point(150, 488);
            this.lbPhaiThanhToan.Name = "lbPhaiThanhToan";
            this.lbPhaiThanhToan.Size = new System.Drawing.Size(270, 22);
            // 
            // dgvHoaDon
            // 
            this.dgvHoaDon.AllowUserToAddRows = false;
            this.dgvHoaDon.AllowUserToDeleteRows = false;
            this.dgvHoaDon.BackgroundColor = System.Drawing.Color.White;
            this.dgvHoaDon.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colId,
            this.colSTT,
            this.colTen,
            this.colSL,
            this.colDonGia,
            this.colThanhTien,
            this.colCong,
            this.colTru,
            this.colXoa});
            this.dgvHoaDon.Location = new System.Drawing.Point(10, 70);
            this.dgvHoaDon.Name = "dgvHoaDon";
            this.dgvHoaDon.ReadOnly = true;
            this.dgvHoaDon.RowHeadersVisible = false;
            this.dgvHoaDon.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHoaDon.Size = new System.Drawing.Size(410, 330);
            this.dgvHoaDon.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvHoaDon_CellClick);
            // 
            // colId
            // 
            this.colId.HeaderText = "";
            this.colId.Name = "colId";
            this.colId.Visible = false;
            // 
            // colSTT
            // 
            this.colSTT.HeaderText = "STT";
            this.colSTT.Name = "colSTT";
            this.colSTT.Width = 35;
            // 
            // colTen
            // 
            this.colTen.HeaderText = "Tên";
            this.colTen.Name = "colTen";
            this.colTen.Width = 110;
            // 
            // colSL
            // 
            this.colSL.HeaderText = "SL";
            this.colSL.Name = "colSL";
            this.colSL.Width = 35;
            // 
            // colDonGia
            // 
            this.colDonGia.HeaderText = "Đơn giá";
            this.colDonGia.Name = "colDonGia";
            this.colDonGia.Width = 70;
            // 
            // colThanhTien
            // 
            this.colThanhTien.HeaderText = "Thành tiền";
            this.colThanhTien.Name = "colThanhTien";
            this.colThanhTien.Width = 80;
            // 
            // colCong
            // 
            this.colCong.HeaderText = "+";
            this.colCong.Name = "colCong";
            this.colCong.Width = 28;
            // 
            // colTru
            // 
            this.colTru.HeaderText = "-";
            this.colTru.Name = "colTru";
            this.colTru.Width = 28;
            // 
            // colXoa
            // 
            this.colXoa.HeaderText = "X";
            this.colXoa.Name = "colXoa";
            this.colXoa.Width = 28;
            // 
            // tbxGiamThem
            // 
            this.tbxGiamThem.Location = new System.Drawing.Point(150, 457);
            this.tbxGiamThem.Name = "tbxGiamThem";
            this.tbxGiamThem.Size = new System.Drawing.Size(60, 20);
            this.tbxGiamThem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxGiamThem_KeyDown);
            this.tbxGiamThem.Leave += new System.EventHandler(this.tbxGiamThem_Leave);
            // 
            // tbxGiamTien
            // 
            this.tbxGiamTien.Location = new System.Drawing.Point(300, 457);
            this.tbxGiamTien.Name = "tbxGiamTien";
            this.tbxGiamTien.ReadOnly = true;
            this.tbxGiamTien.Size = new System.Drawing.Size(120, 20);
            // 
            // tbxGhiChu
            // 
            this.tbxGhiChu.Location = new System.Drawing.Point(150, 517);
            this.tbxGhiChu.Multiline = true;
            this.tbxGhiChu.Name = "tbxGhiChu";
            this.tbxGhiChu.Size = new System.Drawing.Size(270, 60);
            this.tbxGhiChu.TextChanged += new System.EventHandler(this.tbxGhiChu_TextChanged);
            this.tbxGhiChu.Leave += new System.EventHandler(this.tbxGhiChu_Leave);
            // 
            // timer
            // 
            this.timer.Interval = 60000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // frmBanHang
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 650);
            this.Controls.Add(this.pnKhuVuc);
            this.Controls.Add(this.pnMenu);
            this.Controls.Add(this.pnHoaDon);
            this.Name = "frmBanHang";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bán hàng";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBanHang_FormClosed);
            this.pnMenu.ResumeLayout(false);
            this.pnHoaDon.ResumeLayout(false);
            this.pnHoaDon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoaDon)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnKhuVuc;
        private System.Windows.Forms.Panel pnMenu;
        private System.Windows.Forms.FlowLayoutPanel flpDanhMuc;
        private System.Windows.Forms.FlowLayoutPanel flpHang;
        private System.Windows.Forms.Panel pnHoaDon;
        public System.Windows.Forms.Label lbTenBan;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.Label lbBatDau;
        public System.Windows.Forms.Label lbKetThuc;
        public System.Windows.Forms.Label lbTongCong;
        public System.Windows.Forms.Label lbSauKhiGiam;
        public System.Windows.Forms.Label lbPhaiThanhToan;
        public System.Windows.Forms.DataGridView dgvHoaDon;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSTT;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTen;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSL;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDonGia;
        private System.Windows.Forms.DataGridViewTextBoxColumn colThanhTien;
        private System.Windows.Forms.DataGridViewButtonColumn colCong;
        private System.Windows.Forms.DataGridViewButtonColumn colTru;
        private System.Windows.Forms.DataGridViewButtonColumn colXoa;
        public System.Windows.Forms.TextBox tbxGiamThem;
        public System.Windows.Forms.TextBox tbxGiamTien;
        public System.Windows.Forms.TextBox tbxGhiChu;
        private System.Windows.Forms.Timer timer;
    }
}
