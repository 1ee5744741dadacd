/*
 * Builds a sales screen from the shop in frmMain.CuaHang: one AreaItem per area, holding a
 * TableItem per table, then a button row of the shop's categories and a product grid for the
 * chosen category. Clicking a product, or double clicking when that client setting is non-blank,
 * adds one unit to the table in the static _currentTbl. ChonBan sets that table on table clicks
 * and checkouts. A pending table move is kept in _banDoi between a ChangeTable event and the next
 * table click. A timer refreshes every table's time until the form closes, and closing clears
 * _currentTbl.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using welmeRen.Common;
using welmeRen.Component;
using welmeRen.Model;

namespace welmeRen
{
    public partial class frmBanHang : Form
    {
        /// <summary>
        /// Static, so it outlives a form instance; each edit handler does nothing while it is null,
        /// and FormClosed resets it.
        /// </summary>
        public static TableItem _currentTbl;

        /// <summary>
        /// Every TableItem created, kept so each timer tick can update them all.
        /// </summary>
        private readonly List<TableItem> _tables = new List<TableItem>();
        private readonly int _doLonBan;
        private readonly bool _doubleClick;
        // ban dang doi: lan bam tiep theo vao mot ban trong se chuyen hoa don sang ban do
        private TableItem _banDoi;

        public frmBanHang()
        {
            InitializeComponent();
            var doLon = frmMain.Rep.LayCauHinhClient(Constants.CHCH_DOLONBAN);
            // Falls back to 2 when the setting is missing or not an integer; a failed TryParse
            // writes 0 to the field, so the reset is needed.
            if (doLon == null || !int.TryParse(doLon.Value, out _doLonBan))
            {
                _doLonBan = 2;
            }
            var doubleClick = frmMain.Rep.LayCauHinhClient(Constants.CHCH_DOUBLECLICK);
            // Any non-blank value, even "0", switches product selection to double click.
            _doubleClick = doubleClick != null && doubleClick.Value.Trim() != "";
            KhoiTao();
        }

        private void KhoiTao()
        {
            // Dock Top: khu vuc them sau nam tren, nen them theo thu tu nguoc
            foreach (var khuVuc in frmMain.CuaHang.ddhl_KhuVuc.OrderByDescending(e => e.ThuTu))
            {
                var area = new AreaItem { Ten = khuVuc.Ten };
                foreach (var ban in khuVuc.ddhl_Ban.OrderBy(e => e.ThuTu))
                {
                    // Each table keeps its data row in Data and this form in _Parent; its three
                    // events route back to the handlers below.
                    var tbl = new TableItem(_doLonBan) { Id = ban.Id, Ten = ban.Ten, Data = ban, _Parent = this };
                    tbl.TableClickEvt += TableClick;
                    tbl.CheckOutEvt += CheckOut;
                    tbl.ChangeTableEvt += ChangeTable;
                    area.TblW = tbl.Width + tbl.Margin.Horizontal;
                    area.TblH = tbl.Height + tbl.Margin.Vertical;
                    area.Panel.Controls.Add(tbl);
                    _tables.Add(tbl);
                }
                area.ReCal();
                pnKhuVuc.Controls.Add(area);
            }

            // Only categories of the current shop, by ThuTu; the first is shown at start, and with
            // none the product grid stays empty.
            var danhMucs = frmMain.Rep.LayDanhMucHang().Where(e => e.IdCuaHang == frmMain.CuaHang.Id).OrderBy(e => e.ThuTu).ToList();
            foreach (var danhMuc in danhMucs)
            {
                var bt = new Button { Text = danhMuc.Ten, Tag = danhMuc, AutoSize = true, Height = 35, UseMnemonic = false };
                // The category travels in the button's Tag, so one lambda serves every button.
                bt.Click += (s, e) => HienThiHang((ddhl_DanhMucHang)((Button)s).Tag);
                flpDanhMuc.Controls.Add(bt);
            }
            if (danhMucs.Any())
            {
                HienThiHang(danhMucs.First());
            }
            timer.Start();
        }

        private void HienThiHang(ddhl_DanhMucHang danhMuc)
        {
            // Cleared before refilling so switching category replaces the grid rather than
            // appending to it.
            flpHang.Controls.Clear();
            foreach (var hang in frmMain.Rep.LayHang().Where(e => e.IdDanhMucHang == danhMuc.Id).OrderBy(e => e.ThuTu))
            {
                // Tag holds the product Id that HangClick reads back; "N0" prints the price with
                // group separators and no decimals, e.g. 25000 as "25,000" under an en-US culture.
                var lb = new Label
                {
                    Text = hang.Ten + "\n" + hang.Gia.ToString("N0"),
                    Tag = hang.Id,
                    Size = new Size(110, 50),
                    BorderStyle = BorderStyle.FixedSingle,
                    BackColor = Color.White,
                    TextAlign = ContentAlignment.MiddleCenter,
                    UseMnemonic = false
                };
                if (_doubleClick)
                {
                    lb.DoubleClick += HangClick;
                }
                else
                {
                    lb.Click += HangClick;
                }
                flpHang.Controls.Add(lb);
            }
        }

        private void HangClick(object sender, EventArgs e)
        {
            ThemHang((Guid)((Control)sender).Tag, 1);
        }

        private void ThemHang(Guid idHang, int soLuong)
        {
            // Nothing happens with no table selected or when AddFood returns false; only a
            // successful change refreshes the tile and the bill.
            if (_currentTbl == null || !_currentTbl.AddFood(idHang, soLuong))
            {
                return;
            }
            _currentTbl.UpdateTable();
            _currentTbl.DisplayBill();
        }

        private void ChonBan(TableItem tbl)
        {
            // Unmarks the previous table before marking the new one, so one table shows as
            // current.
            if (_currentTbl != null)
            {
                _currentTbl.SetCurrent(false);
            }
            _currentTbl = tbl;
            tbl.SetCurrent(true);
        }

        private void TableClick(object sender, EventArgs e)
        {
            var tbl = (TableItem)sender;
            // A pending move completes only onto a table whose status is Constants.TTB_R or unset;
            // clicking any other table drops the move and just selects that table, and the title
            // is restored either way.
            if (_banDoi != null && (tbl.Data.IdTrangThaiBan == Constants.TTB_R || !tbl.Data.IdTrangThaiBan.HasValue))
            {
                DoiBan(_banDoi, tbl);
            }
            _banDoi = null;
            Text = "Bán hàng";
            ChonBan(tbl);
        }

        private void CheckOut(object sender, EventArgs e)
        {
            var tbl = (TableItem)sender;
            tbl.CheckOut();
            ChonBan(tbl);
        }

        private void ChangeTable(object sender, EventArgs e)
        {
            _banDoi = (TableItem)sender;
            Text = "Bán hàng - chọn bàn trống để chuyển " + _banDoi.Ten;
        }

        private static void DoiBan(TableItem tu, TableItem den)
        {
            // Copies order lines, start time, extra discount, note and status from tu to den and
            // recalculates den before tu is reset.
            den.Data.ddhl_Ban_Hang.AddRange(tu.Data.ddhl_Ban_Hang);
            den.Data.ThoiGianBatDau = tu.Data.ThoiGianBatDau;
            den.Data.PhanTramGiamThem = tu.Data.PhanTramGiamThem;
            den.Data.GhiChu = tu.Data.GhiChu;
            den.Data.IdTrangThaiBan = tu.Data.IdTrangThaiBan;
            TableItem.Cal(den.Data);
            // ResetTable saves, the moved order with it
            tu.ResetTable();
            tu.UpdateTable();
            den.UpdateTable();
        }

        private void dgvHoaDon_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores header rows and columns left of colCong, so only colCong, colTru and later
            // columns act.
            if (e.RowIndex < 0 || e.ColumnIndex < colCong.Index)
            {
                return;
            }
            var row = dgvHoaDon.Rows[e.RowIndex];
            var idHang = Guid.Parse(row.Cells[colId.Index].Value.ToString());
            if (e.ColumnIndex == colCong.Index)
            {
                ThemHang(idHang, 1);
            }
            else if (e.ColumnIndex == colTru.Index)
            {
                ThemHang(idHang, -1);
            }
            else
            {
                // Any column after colCong other than colTru removes the whole line by passing
                // minus the current quantity, e.g. a quantity of 3 gives -3.
                ThemHang(idHang, -(int)row.Cells[colSL.Index].Value);
            }
        }

        private void tbxGiamThem_Leave(object sender, EventArgs e)
        {
            if (_currentTbl == null)
            {
                return;
            }
            double giamThem;
            // Unparsable text leaves the discount unchanged and unsaved, but the bill is still
            // redisplayed.
            if (double.TryParse(tbxGiamThem.Text, out giamThem))
            {
                _currentTbl.Data.PhanTramGiamThem = giamThem;
                TableItem.Cal(_currentTbl.Data);
                frmMain.Rep.Luu();
                _currentTbl.UpdateTable();
            }
            _currentTbl.DisplayBill();
        }

        private void tbxGiamThem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter applies the discount the same way as leaving the box.
                tbxGiamThem_Leave(sender, e);
            }
        }

        private void tbxGhiChu_TextChanged(object sender, EventArgs e)
        {
            if (_currentTbl != null)
            {
                // Note edits go into the table data on each keystroke; they are saved only when
                // the box loses focus.
                _currentTbl.Data.GhiChu = tbxGhiChu.Text;
            }
        }

        private void tbxGhiChu_Leave(object sender, EventArgs e)
        {
            frmMain.Rep.Luu();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            foreach (var tbl in _tables)
            {
                tbl.UpdateTime();
            }
        }

        private void frmBanHang_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the timer and clears the static selection so a later sales form starts with no
            // table chosen.
            timer.Stop();
            _currentTbl = null;
        }
    }
}
