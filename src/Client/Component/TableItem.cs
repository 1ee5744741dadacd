/*
 * Shows one restaurant table as a tile with its name, running total and elapsed time, and keeps
 * its ddhl_Ban record (Data) in step with what is ordered. AddFood changes the order lines and
 * calls Cal to reprice them; Cal uses GetBanLoaiGia to choose the price tier. CheckOut turns the
 * lines into a ddhl_HoaDon and moves the table to TTB_DTT, and the ĐTT button runs ResetTable to
 * bring it back to TTB_R. UpdateTable and UpdateTime repaint the tile from Data, and DisplayBill
 * fills the owning frmBanHang's bill panel. Every change is saved through frmMain.Rep.Luu, and the
 * TT, ĐB and tile clicks only raise events for the owner to handle.
 */
using System;
using System.Drawing;
using System.Linq;
using welmeRen.Common;
using welmeRen.Model;
using System.Windows.Forms;

namespace welmeRen.Component
{
    public partial class TableItem : UserControl
    {
        /// <summary>
        /// Backed directly by the title label's text; there is no separate field.
        /// </summary>
        public string Ten
        {
            get { return lbTenBan.Text; }
            set { lbTenBan.Text = value; }
        }

        public Guid Id { get; set; }
        /// <summary>
        /// Most members read Data without a null check (AddFood, CheckOut, ResetTable, UpdateTime
        /// and the button handlers), so it must be assigned before any of them run.
        /// </summary>
        public ddhl_Ban Data{ get; set; }
        /// <summary>
        /// Set by CheckOut to the id of the invoice it creates.
        /// </summary>
        public Guid HdId;

        /// <summary>
        /// DisplayBill writes into this form's labels, grid and text boxes, so it must be set
        /// before SetCurrent(true) or DisplayBill is called on a table with Data.
        /// </summary>
        public frmBanHang _Parent { get; set; }
        /// <summary>
        /// Size level from the constructor, read only by TinhDoLon: 2 keeps the designer layout, 3
        /// enlarges, 1 shrinks, and any other value changes nothing.
        /// </summary>
        private readonly decimal doLon;

        /// <summary>
        /// Raised by the TT button, only in the TTB_CK state, with this tile as sender and null
        /// args.
        /// </summary>
        public delegate void CheckOutHandler(object sender, EventArgs e);
        public event CheckOutHandler CheckOutEvt;

        /// <summary>
        /// Raised when the tile itself or its name, total or time label is clicked.
        /// </summary>
        public delegate void TableClickHandler(object sender, EventArgs e);
        public event TableClickHandler TableClickEvt;

        /// <summary>
        /// Raised by the ĐB button, only in the TTB_CK state.
        /// </summary>
        public delegate void ChangeTableHandler(object sender, EventArgs e);
        public event ChangeTableHandler ChangeTableEvt;
        
        /// <summary>
        /// InitializeComponent must run first because TinhDoLon moves and resizes the controls it
        /// creates.
        /// </summary>
        public TableItem(int DoLon)
        {
            InitializeComponent();
            doLon = DoLon;
            TinhDoLon();
        }


        /// <summary>
        /// Relayouts the controls for the size level, then scales the tile and the title panel from
        /// their current size, so each call compounds. Level 3 (1.5) turns 86x85 into 129x127 and
        /// the title from 21 to 31; level 1 (0.7) gives 60x59 and a title of 14, because the casts
        /// truncate.
        /// </summary>
        public void TinhDoLon()
        {
            // Level 2 returns before anything changes, keeping the designer layout.
            if (doLon == 2) return;
            double scale = 1.0;
            if (doLon == 3)
            {
                 // TT and In share a spot, as do ĐB and ĐTT, which is fine because UpdateTable
                 // shows only ĐB with TT or ĐTT with In.
                 scale = 1.5;
                lbTongTien.Location = new Point(2, 40);
                lbTongTien.Font = new Font(Font.FontFamily, 13, FontStyle.Bold);
                lbTime.Location= new Point(2, 65);
                lbTime.Font = new Font(Font.FontFamily, 13, FontStyle.Bold);

                lbTenBan.Location = new Point(0,-5);
                lbTenBan.Font = new Font(Font.FontFamily, 13);

                btTT.Location = new Point(25, 55);
                btTT.Font = new Font(Font.FontFamily, 10);
                btTT.Height = 25;
                btTT.Width = 40;

                btIn.Location = new Point(25, 55);
                btIn.Font = new Font(Font.FontFamily, 10);
                btIn.Height = 25;
                btIn.Width = 40;

                btDoiBan.Location = new Point(20, 55);
                btDoiBan.Font = new Font(Font.FontFamily, 10);
                btDoiBan.Height = 25;
                btDoiBan.Width = 40;

                btDTT.Location = new Point(10, 55);
                btDTT.Font= new Font(Font.FontFamily,10);
                btDTT.Height = 25;
                btDTT.Width = 50;

            }
            else if (doLon == 1)
            {
                // The time label is hidden at this size, but UpdateTime still writes to it.
                scale = 0.7;
                
                lbTime.Visible=false;

                lbTongTien.Location = new Point(2, 17);
                lbTongTien.Font= new Font(Font.FontFamily,8);

                lbTenBan.Location = new Point(0, -5);
                lbTenBan.Font = new Font(Font.FontFamily, 6);

                btTT.Location = new Point(60, 65);
                btTT.Font = new Font(Font.FontFamily, 6);
                btTT.Height = 18;
                btTT.Width = 25;

                btIn.Location = new Point(60, 65);
                btIn.Font = new Font(Font.FontFamily, 6);
                btIn.Height = 18;
                btIn.Width = 25;

                btDoiBan.Location = new Point(0, 65);
                btDoiBan.Font = new Font(Font.FontFamily, 6);
                btDoiBan.Height = 18;
                btDoiBan.Width = 25;

                btDTT.Location = new Point(0, 65);
                btDTT.Font = new Font(Font.FontFamily, 6);
                btDTT.Height = 18;
                btDTT.Width = 30;
            }
            Width = (int) (Width*scale);
            Height = (int) (Height*scale);
            pnTitle.Height =(int) (pnTitle.Height*(float)scale);
        }

        /// <summary>
        /// Returns false, with nothing saved, when the table is in TTB_DTT or the item id is not in
        /// the catalog. A negative n lowers the quantity: a line with 2 and n = -3 reaches -1 and
        /// is removed.
        /// </summary>
        public bool AddFood(Guid id, int n)
        {
            if (Data.IdTrangThaiBan == Constants.TTB_DTT)
            {
                return false;
            }

            // The catalog entry supplies the name and discount that are copied onto a new line.
            var hang = frmMain.Rep.LayHang().FirstOrDefault(e => e.Id == id);
            if (hang == null)
            {
                return false;
            }

            var banHang = Data.ddhl_Ban_Hang.FirstOrDefault(e => e.IdHang == id);
            if (banHang == null )
            {
                // Price and totals stay unset here; the Cal call below fills them.
                var banHangMoi = new ddhl_Ban_Hang
                    {
                        SoLuong = n,
                        Ten = hang.Ten,
                        PhanTramGiam = hang.PhanTramGiam,
                        IdHang = id
                    };
                Data.ddhl_Ban_Hang.Add(banHangMoi);

            }
            else
            {
                banHang.SoLuong += n;
                if (banHang.SoLuong<=0)
                {
                    Data.ddhl_Ban_Hang.Remove(banHang);
                }
            }

            // For a new table, Cal runs before the start time is set, so it uses now for both
            // ends, elapsed time is about 0 and time-priced items cost 0 for the moment.
            Cal(Data);
           
            // The first item on a TTB_R table, or one with no state, starts the clock and moves it
            // to TTB_CK.
            if (Data.IdTrangThaiBan==Constants.TTB_R || !Data.IdTrangThaiBan.HasValue)
            {
                Data.ThoiGianBatDau = DateTime.UtcNow;
                Data.IdTrangThaiBan = Constants.TTB_CK;
            }

            // One save covers the line change, the new totals and any state change.
            frmMain.Rep.Luu();
            return true;
        }
     
        /// <summary>
        /// Greys the tile only when it is not the current table, so the current one keeps the
        /// DarkKhaki from SetCurrent. It clears the total text, then each state branch sets the
        /// title colour and all four buttons.
        /// </summary>
        public void UpdateTable()
        {
            if(frmBanHang._currentTbl == null|| frmBanHang._currentTbl.Data != Data)
            {
                // khac ban hien tai
                BackColor = ColorTranslator.FromHtml("#dddddd");
            }            

            // Cleared first so that a TTB_R table, or null Data, shows no amount.
            lbTongTien.ForeColor = ColorTranslator.FromHtml("#990033");
            lbTongTien.Text = "";
            if (Data == null)
                return;

            if(Data.IdTrangThaiBan == Constants.TTB_R || !Data.IdTrangThaiBan.HasValue)
            {
                pnTitle.BackColor = ColorTranslator.FromHtml("#679966");
                btDTT.Visible = false;
                btDoiBan.Visible = false;
                btTT.Visible = false;
                btIn.Visible = false;
            }
            if (Data.IdTrangThaiBan == Constants.TTB_CK)
            {
                pnTitle.BackColor = ColorTranslator.FromHtml("#336696");
                btDTT.Visible = false;
                btDoiBan.Visible = true;
                btTT.Visible = true;
                btIn.Visible = false;
                // "C0" formats as currency with no decimals in the current culture.
                if (Data.TienPhaiThanhToan.HasValue)
                    lbTongTien.Text = Data.TienPhaiThanhToan.Value.ToString("C0");
            }
            if(Data.IdTrangThaiBan == Constants.TTB_DTT)
            {
                pnTitle.BackColor = ColorTranslator.FromHtml("#990033");
                btDTT.Visible = true;
                btDoiBan.Visible = false;
                btTT.Visible = false;
                btIn.Visible = true;
                if (Data.TienPhaiThanhToan.HasValue)
                    lbTongTien.Text = Data.TienPhaiThanhToan.Value.ToString("C0");
            }
            // In TTB_CK this can reprice time-based lines and overwrite the total just written.
            UpdateTime();
        }

        /// <summary>
        /// Touches only this tile, so the owner has to clear the previous current table itself;
        /// making it current also redraws the parent's bill.
        /// </summary>
        public void SetCurrent(bool current)
        {
            if (current)
            {
                BorderStyle = BorderStyle.FixedSingle;
                BackColor = Color.DarkKhaki;
                DisplayBill();                           
            }
            else
            {
                BorderStyle = BorderStyle.None;
                BackColor = ColorTranslator.FromHtml("#dddddd");
            }
        }
        /// <summary>
        /// Does not call Cal, so the invoice keeps the totals last computed by AddFood or
        /// UpdateTime. It stamps the end time, builds the invoice and its lines, saves it, switches
        /// to TTB_DTT and repaints.
        /// </summary>
        public void CheckOut()
        {
            // Set first so the invoice gets it and the TTB_DTT branch of UpdateTime can show a
            // fixed span.
            Data.ThoiGianKetThuc = DateTime.UtcNow;
            
            var hd = new ddhl_HoaDon();
            HdId = Guid.NewGuid();
            hd.GhiChu = Data.GhiChu;

            hd.Id = HdId;
            // The table keeps the invoice id so that ResetTable can find the invoice later.
            Data.IdHoaDon = hd.Id;
            hd.IdCuaHang =frmMain.CuaHang.Id;
            hd.IdBan = Data.Id;
            hd.IdThanhVien = frmMain.ThanhVien.Id;
            // The invoice code comes from the repository for this store's id.
            hd.MHD = frmMain.Rep.LayMHD(frmMain.CuaHang.Id);
            hd.PhanTramGiam = Data.PhanTramGiam;
            hd.TenBan = Data.Ten;
            hd.TenThanhVien = frmMain.ThanhVien.TenHienThi;
            hd.DongBo = 0;
            if (Data.ThoiGianBatDau != null) hd.ThoiGianBatDau = Data.ThoiGianBatDau.Value;
            if (Data.ThoiGianKetThuc != null) hd.ThoiGianKetThuc = Data.ThoiGianKetThuc.Value;

            if (Data.TienChuaGiam != null) hd.TienChuaGiam = Data.TienChuaGiam.Value;
            if (Data.TienDaGiam != null) hd.TienDaGiam = Data.TienDaGiam.Value;
            hd.PhanTramGiamThem = Data.PhanTramGiamThem ?? 0;
            hd.TienPhaiThanhToan = Data.TienPhaiThanhToan ?? 0;
            // Each line is copied with a new id and linked to this invoice, so the invoice keeps
            // its prices after the table lines are cleared.
            hd.ddhl_HoaDon_Hang = Data.ddhl_Ban_Hang.Select(e => new ddhl_HoaDon_Hang
                {
                    Gia = e.Gia,
                    Id = Guid.NewGuid(),
                    IdHang = e.IdHang,
                    IdHoaDon = hd.Id,
                    PhanTramGiam = e.PhanTramGiam,
                    SoLuong = e.SoLuong,
                    Ten = e.Ten,
                    TienChuaGiam = e.TienChuaGiam,
                    TienDaGiam = e.TienDaGiam
                }).ToList();
            frmMain.Rep.ThemHoaDon(hd);
            Data.MHD = hd.MHD;
            Data.IdTrangThaiBan = Constants.TTB_DTT;

            frmMain.Rep.Luu();
            // Repaints into TTB_DTT, showing the ĐTT and In buttons.
            UpdateTable();
        }

        /// <summary>
        /// Copies the table's note onto its invoice, if it can be found, before clearing the table
        /// back to an empty TTB_R record; the invoice is saved first, then the table is saved.
        /// </summary>
        public void ResetTable()
        {
            var hd = Data.IdHoaDon == null ? null : frmMain.Rep.LayHoaDonTheoId(Data.IdHoaDon.Value);
            if (hd != null)
            {
                hd.GhiChu = Data.GhiChu;
                frmMain.Rep.Luu();
            }
            Data.GhiChu = "";
            Data.GhiChuHD = "";
            Data.IdHoaDon = null;
            Data.IdTrangThaiBan = Constants.TTB_R;
            Data.PhanTramGiam = 0;
            Data.PhanTramGiamThem = 0;
            Data.ThoiGianBatDau = null;
            Data.ThoiGianKetThuc = null;
            Data.ThoiGianLuu = null;
            Data.TienChuaGiam = 0;
            Data.TienDaGiam = 0;
            Data.TienPhaiThanhToan = 0;
            // The lines are dropped from the table's collection and the Luu below saves the
            // removal.
            Data.ddhl_Ban_Hang.Clear();
            frmMain.Rep.Luu();
            
        }

        /// <summary>
        /// Refreshes the total and time label for the current state, and in TTB_CK reprices first
        /// when a line is billed by time.
        /// </summary>
        public void UpdateTime()
        {
            if (Data.IdTrangThaiBan == Constants.TTB_CK)
            {  
                
                // Reads the ddhl_Hang navigation of every line, so each line must have its item
                // loaded.
                if (Data.ddhl_Ban_Hang.Any(e=>e.ddhl_Hang.ThoiGian)) 
                {
                    Cal(Data);
                }
                if (Data.TienPhaiThanhToan.HasValue)
                    lbTongTien.Text = Data.TienPhaiThanhToan.Value.ToString("C0");
                
                if (Data.ThoiGianBatDau.HasValue)
                {
                    var ts = (DateTime.UtcNow - Data.ThoiGianBatDau.Value);
                    // Uses the Hours component, so days are dropped and minutes are not padded: 25
                    // h 5 min shows "1:5".
                    lbTime.Text = ts.Hours + ":" + ts.Minutes;
                }
            }

            if (Data.IdTrangThaiBan == Constants.TTB_DTT)
            {   
                if (Data.TienPhaiThanhToan.HasValue)
                    lbTongTien.Text = Data.TienPhaiThanhToan.Value.ToString("C0");

                if (Data.ThoiGianBatDau != null)
                {
                    // Reads the end time without a check; CheckOut sets it before switching to
                    // TTB_DTT.
                    var ts = (Data.ThoiGianKetThuc.Value - Data.ThoiGianBatDau.Value);
                    // Uses total minutes, so 25 h 5 min (1505 min) shows "25:5".
                    lbTime.Text = (int)ts.TotalMinutes/60 + ":" + (int)ts.TotalMinutes%60;
                }
            }

            if (Data.IdTrangThaiBan == Constants.TTB_R)
            {
                lbTime.Text = string.Empty;
            }
        }
        /// <summary>
        /// Only raises the event; the checkout itself is left to the event's subscriber.
        /// </summary>
        private void BtTtClick(object sender, EventArgs e)
        {
            if (Data.IdTrangThaiBan == Constants.TTB_CK)
            {
                if (CheckOutEvt != null)
                {
                    CheckOutEvt.Invoke(this, null);
                }
            }

        }

        private void BtDoiBanClick(object sender, EventArgs e)
        {
            if (Data.IdTrangThaiBan == Constants.TTB_CK)
            {
                if (ChangeTableEvt != null)
                {
                    ChangeTableEvt.Invoke(this, null);
                }
            }
        }

        /// <summary>
        /// Works only from TTB_DTT; ResetTable clears the table and saves, then UpdateTable
        /// repaints it as TTB_R.
        /// </summary>
        private void BtDttClick(object sender, EventArgs e)
        {
            if (Data.IdTrangThaiBan != Constants.TTB_DTT) return;
            
            Data.IdTrangThaiBan = Constants.TTB_R;
            ResetTable();
            UpdateTable();
            // Redraws the parent's bill, which would otherwise still list the old lines.
            if (frmBanHang._currentTbl==this)
            {
                SetCurrent(true);
            }
        }

        private void BtInClick(object sender, EventArgs e)
        {
            // Opens the print form modally on this table's Data, and the using block disposes it
            // when the dialog closes.
            using (var frmIn = new frmInHoaDon(Data, null))
                frmIn.ShowDialog();
        }

        private void TableItem_Click(object sender, EventArgs e)
        {
            if(TableClickEvt != null)
            {
                TableClickEvt.Invoke(this, null);
            }
        }


       

        /// <summary>
        /// Fills the parent's header, grid and totals from Data. Rows have six cells (item id, row
        /// number from 1, name, quantity, price, undiscounted total), plus +, - and X button cells
        /// when the table is not in TTB_DTT. The grid needs at least six columns.
        /// </summary>
        public void DisplayBill()
        {
            if (Data == null)
                return;
            _Parent.lbTenBan.Text = Data.Ten;
            _Parent.lbBatDau.Text = "";
            _Parent.lbKetThuc.Text = "";
            if (Data.ThoiGianBatDau.HasValue)
            {
                // Times are stored in UTC and shown in local time.
                _Parent.lbBatDau.Text = Data.ThoiGianBatDau.Value.ToLocalTime().ToString("dd/MM/yyyy HH:mm");
            }
            // An end time earlier than the start is not shown.
            if (Data.ThoiGianKetThuc.HasValue && Data.ThoiGianKetThuc >= Data.ThoiGianBatDau)
            {
                _Parent.lbKetThuc.Text = Data.ThoiGianKetThuc.Value.ToLocalTime().ToString("dd/MM/yyyy HH:mm");
            }
            var i = 0;
            _Parent.dgvHoaDon.Rows.Clear();
            if (Data.IdTrangThaiBan == Constants.TTB_DTT)
            {

                foreach (var item in Data.ddhl_Ban_Hang)
                {
                    var row = new DataGridViewRow();
                    row.Cells.AddRange(new DataGridViewTextBoxCell
                    {
                        Value = item.IdHang.ToString()
                    }, new DataGridViewTextBoxCell
                    {
                        Value = ++i
                    }, new DataGridViewTextBoxCell
                    {
                        Value = item.Ten
                    }, new DataGridViewTextBoxCell
                    {
                        Value = item.SoLuong
                    }, new DataGridViewTextBoxCell
                    {
                        Value = item.Gia
                    }, new DataGridViewTextBoxCell
                    {
                        Value = item.TienChuaGiam
                    }
                    );
                    _Parent.dgvHoaDon.Rows.Add(row);
                }
            }
            else
            {
                foreach (var item in Data.ddhl_Ban_Hang)
                {
                    var row = new DataGridViewRow();
                    row.Cells.AddRange(new DataGridViewTextBoxCell
                                           {
                                               Value = item.IdHang.ToString()
                                           }, new DataGridViewTextBoxCell
                                                  {
                                                      Value = ++i
                                                  }, new DataGridViewTextBoxCell
                                                         {
                                                             Value = item.Ten
                                                         }, new DataGridViewTextBoxCell
                                                                {
                                                                    Value = item.SoLuong
                                                                }, new DataGridViewTextBoxCell
                                                                       {
                                                                           Value = item.Gia
                                                                       }, 
                           
                           new DataGridViewTextBoxCell
                               {
                                   Value = item.TienChuaGiam
                               },
                                new DataGridViewButtonCell
                                    {
                                      Value = "+"
                                    },
                            new DataGridViewButtonCell()
                                {
                                    Value = "-"
                                },
                                new DataGridViewButtonCell()
                                    {
                                        Value = "X"
                                    });
                    _Parent.dgvHoaDon.Rows.Add(row);
                }
            }
            // Column 1, the row number, keeps its own sizing.
            _Parent.dgvHoaDon.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            _Parent.dgvHoaDon.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            _Parent.dgvHoaDon.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            _Parent.dgvHoaDon.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            _Parent.dgvHoaDon.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            // Null totals show as blank rather than as zero.
            _Parent.lbTongCong.Text = Data.TienChuaGiam == null ? "" : Data.TienChuaGiam.Value.ToString("C0");
            _Parent.lbSauKhiGiam.Text = Data.TienDaGiam == null ? "" : Data.TienDaGiam.Value.ToString("C0");
            _Parent.lbPhaiThanhToan.Text = Data.TienPhaiThanhToan == null ? "" : Data.TienPhaiThanhToan.Value.ToString("C0");
            _Parent.tbxGiamThem.Text = Data.PhanTramGiamThem.ToString();
            _Parent.tbxGhiChu.Text =  Data.GhiChu??string.Empty;
            if (Data.TienPhaiThanhToan != null)
            {
                // Shows the extra discount as an amount: 100000 after line discounts and 90000 to
                // pay gives 10000.
                if (Data.PhanTramGiamThem != null)
                    _Parent.tbxGiamTien.Text = (Data.TienDaGiam - Data.TienPhaiThanhToan).ToString();
            }
        }

        private void TableItem_Load(object sender, EventArgs e)
        {
            // Runs on Load, so Data should be assigned before the tile is shown; with null Data
            // the tile only turns grey with a blank total.
            UpdateTable();
        }

        /// <summary>
        /// Reprices every line, then sums the table totals. Elapsed minutes run from the start time
        /// to the end time, each defaulting to now. A line takes the item's price entry for the
        /// table's tier, or else the item's first price entry. Plain items cost SoLuong*Gia; time
        /// items cost SoLuong*Gia*hours, rounded up (1 × 60000 for 90 min gives 90000). The
        /// discounted total is ceil(total*(100-PhanTramGiam)/100): 3 × 20000 at 10% gives 54000.
        /// </summary>
        public static void Cal(ddhl_Ban b)
        {
            var startTime = b.ThoiGianBatDau ?? DateTime.UtcNow;  
            var endTime = b.ThoiGianKetThuc ?? DateTime.UtcNow; 
            var ts = endTime.Subtract(startTime);
            var minute = Math.Abs(ts.TotalMinutes);
            var banLoaigia = GetBanLoaiGia(b);
            var firstItem = true;
         
            foreach (var item in b.ddhl_Ban_Hang)
            {
                ddhl_Hang_LoaiGia loaiGia = null;

                var hang = frmMain.Rep.LayHang().FirstOrDefault(e => e.Id == item.IdHang);

                if (banLoaigia != null && hang != null)
                {
                    loaiGia = hang.ddhl_Hang_LoaiGia.FirstOrDefault(e => e.IdLoaiGia == banLoaigia.IdLoaiGia);
                }
                if (loaiGia == null && hang != null)
                {
                    loaiGia = hang.ddhl_Hang_LoaiGia.FirstOrDefault();
                }
                if (loaiGia != null)
                {
                    if (!hang.ThoiGian)
                    {
                        // Under a HangDauTien tier, the first priced plain line pays the tier
                        // price for one unit and the item's first price entry for each other unit:
                        // tier 30000, first entry 20000 and quantity 3 give 70000. Only this
                        // branch clears firstItem.
                        if (banLoaigia != null && banLoaigia.HangDauTien && firstItem)
                        {
                            // hang dau tien cua loai gia
                            var gia = hang.ddhl_Hang_LoaiGia.FirstOrDefault();
                            
                            // A null tier price leaves the line's previous Gia in place.
                            if (loaiGia.Gia != null) item.Gia = (int)loaiGia.Gia;
                            item.PhanTramGiam = hang.PhanTramGiam;
                            if (gia!=null) item.TienChuaGiam = item.Gia + (item.SoLuong - 1) * gia.Gia.GetValueOrDefault();
                            item.TienDaGiam = (int) Math.Ceiling(item.TienChuaGiam*(100.0 - hang.PhanTramGiam)/100);
                            firstItem = false;
                        }
                        else
                        {
                            // hang khac, bang gia cua loai gia
                            if (loaiGia.Gia != null) item.Gia = (int)loaiGia.Gia;
                            item.PhanTramGiam = hang.PhanTramGiam;

                            item.TienChuaGiam = item.SoLuong*item.Gia;
                            item.TienDaGiam = (int) Math.Ceiling(item.TienChuaGiam*(100.0 - hang.PhanTramGiam)/100);
                        }
                    }
                    else
                    {
                        if (loaiGia.Gia != null) item.Gia = (int)loaiGia.Gia;
                        item.PhanTramGiam = hang.PhanTramGiam;
                        item.TienChuaGiam = (int)Math.Ceiling(item.SoLuong*item.Gia * (minute/60));
                        item.TienDaGiam = (int) Math.Ceiling(item.TienChuaGiam*(100.0 - hang.PhanTramGiam)/100);
                    }
                }
                else
                {
                    // With no price entry the line totals 0, and its discounted total is updated
                    // only when the table already has a total and the item exists.
                    item.Gia = 0;
                    if (hang != null) item.PhanTramGiam = hang.PhanTramGiam;
                    item.TienChuaGiam = item.SoLuong*item.Gia;
                    if (b.TienChuaGiam != null && hang != null)
                        item.TienDaGiam = (int)Math.Ceiling(item.TienChuaGiam * (100.0 - hang.PhanTramGiam) / 100);
                }
            }

            // Table totals are plain sums of the line totals just computed.
            b.TienChuaGiam = b.ddhl_Ban_Hang.Sum(e => e.TienChuaGiam);
            b.TienDaGiam = b.ddhl_Ban_Hang.Sum(e => e.TienDaGiam);
            // The extra percentage applies only to lines whose item does not have KhongGiam set to
            // true, and the rounded amount is taken off the discounted total.
            if (b.PhanTramGiamThem != null)
            {
                double giaThem = Math.Round(b.ddhl_Ban_Hang.Where(r => r.ddhl_Hang.KhongGiam!=true)
                                                .Sum(e => e.TienDaGiam) * (b.PhanTramGiamThem.Value / 100));
                b.TienPhaiThanhToan = (int)(b.TienDaGiam - giaThem);
            }
            else
            b.TienPhaiThanhToan = b.TienDaGiam;
        }

        /// <summary>
        /// Finds the table's price tier for the time of day of the end time, or of now, and today's
        /// weekday code. Among the entries whose BatDau to KetThuc window (inclusive) holds that
        /// time and whose ThuCuaTuan contains the code, the highest IdLoaiGia wins. Otherwise it
        /// returns the first entry, or null when there is none. A window whose start is later than
        /// its end matches no time.
        /// </summary>
        public static ddhl_Ban_LoaiGia GetBanLoaiGia(ddhl_Ban b)
        {
            TimeSpan tsKt;
            if (b.ThoiGianKetThuc.HasValue)
            {
                tsKt = b.ThoiGianKetThuc.Value.ToLocalTime() - b.ThoiGianKetThuc.Value.ToLocalTime().Date;
            }
            else
            {
                // Without an end time, the current local time of day is used.
                tsKt = DateTime.Now - DateTime.Now.Date;
            }
            var day = "";

            // The weekday always comes from today, even when an end time is set: Monday is "2"
            // through Saturday "7", and Sunday is "8".
            switch (DateTime.Now.DayOfWeek)
            {
                    case DayOfWeek.Monday:
                    day = "2";
                    break;       
                case DayOfWeek.Tuesday:
                    day = "3";
                    break;
                    case DayOfWeek.Wednesday:
                    day = "4";
                    break;
                    case DayOfWeek.Thursday:
                    day = "5";
                    break;
                    case DayOfWeek.Friday:
                    day = "6";
                    break;
                    case DayOfWeek.Saturday:
                    day = "7";
                    break;
                    case DayOfWeek.Sunday:
                    day = "8";
                    break;
                default:
                    break;
            }

            // Contains is a substring test on ThuCuaTuan.
            var banLoaigia = b.ddhl_Ban_LoaiGia.OrderByDescending(e => e.IdLoaiGia).FirstOrDefault(e =>
                e.KetThuc.TimeOfDay >= tsKt && e.BatDau.TimeOfDay <= tsKt && e.ThuCuaTuan.Contains(day));
            if (banLoaigia == null)
            {
                // Falling back to the first entry lets a table with tiers always get one, even
                // when none matches the time.
                banLoaigia = b.ddhl_Ban_LoaiGia.FirstOrDefault();
            }
            return banLoaigia;
        }

    }
}
