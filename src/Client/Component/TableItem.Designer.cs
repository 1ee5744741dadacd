using System.Windows.Forms;

namespace welmeRen.Component
{
    partial class TableItem
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnTitle = new System.Windows.Forms.Panel();
            this.lbTenBan = new System.Windows.Forms.Label();
            this.btDTT = new System.Windows.Forms.Button();
            this.btIn = new System.Windows.Forms.Button();
            this.btTT = new System.Windows.Forms.Button();
            this.btDoiBan = new System.Windows.Forms.Button();
            this.lbTongTien = new System.Windows.Forms.Label();
            this.lbTime = new System.Windows.Forms.Label();
            this.pnTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnTitle
            // 
            this.pnTitle.Controls.Add(this.lbTenBan);
            this.pnTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTitle.Location = new System.Drawing.Point(0, 0);
            this.pnTitle.Name = "pnTitle";
            this.pnTitle.Size = new System.Drawing.Size(86, 21);
            this.pnTitle.TabIndex = 0;
            // 
            // lbTenBan
            // 
            this.lbTenBan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTenBan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTenBan.ForeColor = System.Drawing.Color.White;
            this.lbTenBan.Location = new System.Drawing.Point(0, 0);
            this.lbTenBan.Name = "lbTenBan";
            this.lbTenBan.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbTenBan.Size = new System.Drawing.Size(86, 21);
            this.lbTenBan.TabIndex = 0;
            this.lbTenBan.Text = "Tên bàn";
            this.lbTenBan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbTenBan.Click += new System.EventHandler(this.TableItem_Click);
            // 
            // btDTT
            // 
            this.btDTT.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btDTT.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btDTT.Location = new System.Drawing.Point(4, 57);
            this.btDTT.Name = "btDTT";
            this.btDTT.Size = new System.Drawing.Size(38, 23);
            this.btDTT.TabIndex = 1;
            this.btDTT.Text = "ĐTT";
            this.btDTT.UseVisualStyleBackColor = true;
            this.btDTT.Click += new System.EventHandler(this.BtDttClick);
            // 
            // btIn
            // 
            this.btIn.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btIn.Location = new System.Drawing.Point(49, 57);
            this.btIn.Name = "btIn";
            this.btIn.Size = new System.Drawing.Size(30, 23);
            this.btIn.TabIndex = 2;
            this.btIn.Text = "In";
            this.btIn.UseVisualStyleBackColor = true;
            this.btIn.Click += new System.EventHandler(this.BtInClick);
            // 
            // btTT
            // 
            this.btTT.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btTT.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btTT.Location = new System.Drawing.Point(49, 57);
            this.btTT.Name = "btTT";
            this.btTT.Size = new System.Drawing.Size(31, 23);
            this.btTT.TabIndex = 4;
            this.btTT.Text = "TT";
            this.btTT.UseVisualStyleBackColor = true;
            this.btTT.Click += new System.EventHandler(this.BtTtClick);
            // 
            // btDoiBan
            // 
            this.btDoiBan.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btDoiBan.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btDoiBan.Location = new System.Drawing.Point(8, 58);
            this.btDoiBan.Name = "btDoiBan";
            this.btDoiBan.Size = new System.Drawing.Size(30, 22);
            this.btDoiBan.TabIndex = 3;
            this.btDoiBan.Text = "ĐB";
            this.btDoiBan.UseVisualStyleBackColor = true;
            this.btDoiBan.Click += new System.EventHandler(this.BtDoiBanClick);
            // 
            // lbTongTien
            // 
            this.lbTongTien.AutoSize = true;
            this.lbTongTien.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTongTien.Location = new System.Drawing.Point(3, 22);
            this.lbTongTien.Name = "lbTongTien";
            this.lbTongTien.Size = new System.Drawing.Size(41, 13);
            this.lbTongTien.TabIndex = 5;
            this.lbTongTien.Text = "label1";
            this.lbTongTien.Click += new System.EventHandler(this.TableItem_Click);
            // 
            // lbTime
            // 
            this.lbTime.AutoSize = true;
            this.lbTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTime.Location = new System.Drawing.Point(7, 36);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(10, 13);
            this.lbTime.TabIndex = 6;
            this.lbTime.Text = " ";
            this.lbTime.Click += new System.EventHandler(this.TableItem_Click);
            // 
            // TableItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.Controls.Add(this.lbTime);
            this.Controls.Add(this.lbTongTien);
            this.Controls.Add(this.btTT);
            this.Controls.Add(this.btDoiBan);
            this.Controls.Add(this.btIn);
            this.Controls.Add(this.btDTT);
            this.Controls.Add(this.pnTitle);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "TableItem";
            this.Size = new System.Drawing.Size(86, 85);
            this.Load += new System.EventHandler(this.TableItem_Load);
            this.Click += new System.EventHandler(this.TableItem_Click);
            this.pnTitle.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnTitle;
        private System.Windows.Forms.Label lbTenBan;
        private Button btDTT;
        private Button btIn;
        private Button btTT;
        private Button btDoiBan;
        private Label lbTongTien;
        private Label lbTime;
    }
}
