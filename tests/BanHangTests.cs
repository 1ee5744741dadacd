using System.Linq;
using System.Windows.Forms;
using welmeRen.Common;
using welmeRen.Reposite;
using Xunit;

namespace welmeRen.Tests
{
    public class BanHangTests
    {
        [Fact]
        public void MenuAndGridButtonsChangeTheOrder()
        {
            using (Store.Start())
            using (var frm = Store.BanHang())
            {
                var ban = Store.Ban(frm, "Bàn 1");
                Store.Click(ban);
                Assert.Same(ban, frmBanHang._currentTbl);
                Store.Menu(frm, "Cà phê", "Cà phê đen");
                Store.Menu(frm, "Cà phê", "Cà phê sữa");
                Assert.Equal(new[] { "Cà phê đen", "Cà phê sữa" }, frm.dgvHoaDon.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value));
                // 45000 = 20000 + 25000. 42500 takes 10% (2500) off the Cà phê sữa line.
                Assert.Equal(45000.ToString("C0"), frm.lbTongCong.Text);
                Assert.Equal(42500.ToString("C0"), frm.lbPhaiThanhToan.Text);
                Assert.Equal(Constants.TTB_CK, ban.Data.IdTrangThaiBan);

                // Row 0 goes up to 2 units: 2 × 20000 + 25000 = 65000.
                Store.GridButton(frm, "colCong", 0);
                Assert.Equal(2, frm.dgvHoaDon.Rows[0].Cells[3].Value);
                Assert.Equal(65000, ban.Data.TienChuaGiam);
                // Minus on a line with quantity 1 removes the line instead of leaving it at zero.
                Store.GridButton(frm, "colTru", 1);
                Assert.Single(frm.dgvHoaDon.Rows.Cast<DataGridViewRow>());
                Store.GridButton(frm, "colXoa", 0);
                Assert.Empty(frm.dgvHoaDon.Rows.Cast<DataGridViewRow>());
                Assert.Equal(0, ban.Data.TienPhaiThanhToan);
            }
        }

        [Fact]
        public void ExtraDiscountLeavesOutKhongGiamLines()
        {
            using (Store.Start())
            using (var frm = Store.BanHang())
            {
                var ban = Store.Ban(frm, "Bàn 2");
                Store.Click(ban);
                Store.Menu(frm, "Cà phê", "Cà phê đen");
                Store.Menu(frm, "Trà & nước ép", "Nước cam");
                // The extra 10% applies only to Cà phê đen, since Nước cam is KhongGiam: 50000 −
                // 2000 = 48000.
                frm.tbxGiamThem.Text = "10";
                Store.Raise(frm.tbxGiamThem, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Equal(48000, ban.Data.TienPhaiThanhToan);

                // A value that is not a number is rejected on leave; the text reverts to "10" and
                // the total is unchanged.
                frm.tbxGiamThem.Text = "mười";
                Store.Raise(frm.tbxGiamThem, "OnLeave", System.EventArgs.Empty);
                Assert.Equal(48000, ban.Data.TienPhaiThanhToan);
                Assert.Equal("10", frm.tbxGiamThem.Text);
            }
        }

        [Fact]
        public void ChangeTableMovesTheOrderToAnEmptyTableOnly()
        {
            using (Store.Start())
            using (var frm = Store.BanHang())
            {
                Store.Click(Store.Ban(frm, "Bàn 3"));
                Store.Menu(frm, "Đồ ăn & giải trí", "Bánh mì");
                var ban1 = Store.Ban(frm, "Bàn 1");
                Store.Click(ban1);
                Store.Menu(frm, "Cà phê", "Cà phê đen");
                var batDau = ban1.Data.ThoiGianBatDau;

                // Moving onto an occupied table (Bàn 3) changes nothing; both tables keep their
                // own lines.
                Store.Click(Store.Find<Button>(ban1, "btDoiBan"));
                Store.Click(Store.Ban(frm, "Bàn 3"));
                Assert.Single(ban1.Data.ddhl_Ban_Hang);
                Assert.Equal("Bánh mì", Store.Ban(frm, "Bàn 3").Data.ddhl_Ban_Hang.Single().Ten);

                // Moving onto an empty table carries the lines, total and start time and selects
                // the new table. Bàn 1 is left empty.
                Store.Click(Store.Find<Button>(ban1, "btDoiBan"));
                var ban5 = Store.Ban(frm, "Bàn 5");
                Store.Click(ban5);
                Assert.Same(ban5, frmBanHang._currentTbl);
                Assert.Equal("Cà phê đen", ban5.Data.ddhl_Ban_Hang.Single().Ten);
                Assert.Equal(25000, ban5.Data.TienPhaiThanhToan);
                Assert.Equal(batDau, ban5.Data.ThoiGianBatDau);
                Assert.Equal(Constants.TTB_CK, ban5.Data.IdTrangThaiBan);
                Assert.Empty(ban1.Data.ddhl_Ban_Hang);
                Assert.Equal(Constants.TTB_R, ban1.Data.IdTrangThaiBan);
            }
        }

        [Fact]
        public void CheckOutMakesTheInvoiceAndClearingKeepsIt()
        {
            using (Store.Start())
            using (var frm = Store.BanHang())
            {
                var ban = Store.Ban(frm, "Bàn 4");
                Store.Click(ban);
                Store.Menu(frm, "Cà phê", "Cà phê đen");
                Store.Menu(frm, "Cà phê", "Bạc xỉu");
                frm.tbxGhiChu.Text = "Khách quen";
                // The invoice number is read before checkout so it can be compared with the one
                // the saved invoice gets.
                var mhd = frmMain.Rep.LayMHD(frmMain.CuaHang.Id);
                // The start is moved back 75 minutes, so the time label must read "1:15".
                ban.Data.ThoiGianBatDau = ban.Data.ThoiGianBatDau.Value.AddMinutes(-75);

                Store.Click(Store.Find<Button>(ban, "btTT"));
                Assert.Equal(Constants.TTB_DTT, ban.Data.IdTrangThaiBan);
                Assert.Equal("1:15", Store.Find<Label>(ban, "lbTime").Text);
                // A paid table takes no new lines; the grid keeps its two rows.
                Store.Menu(frm, "Cà phê", "Cà phê sữa");
                Assert.Equal(2, frm.dgvHoaDon.Rows.Count);

                Store.Click(Store.Find<Button>(ban, "btDTT"));
                Assert.Equal(Constants.TTB_R, ban.Data.IdTrangThaiBan);
                Assert.Empty(frm.dgvHoaDon.Rows.Cast<DataGridViewRow>());

                // A new Rep loads from the saved file, so these checks see what was written.
                var rep = new Rep();
                var hd = rep.LayHoaDonTheoId(ban.HdId);
                Assert.Equal(mhd, hd.MHD);
                Assert.Equal(new[] { "Cà phê đen", "Bạc xỉu" }, hd.ddhl_HoaDon_Hang.Select(e => e.Ten));
                // 20000 + 28000 for Cà phê đen and Bạc xỉu.
                Assert.Equal(48000, hd.TienPhaiThanhToan);
                Assert.Equal("Khách quen", hd.GhiChu);
                Assert.Empty(rep.LayBan().Single(e => e.Id == ban.Id).ddhl_Ban_Hang);

                // A new order on the same table has its own note; moving it leaves the saved
                // invoice's note unchanged.
                Store.Click(ban);
                Store.Menu(frm, "Cà phê", "Bạc xỉu");
                frm.tbxGhiChu.Text = "Mới";
                Store.Click(Store.Find<Button>(ban, "btDoiBan"));
                Store.Click(Store.Ban(frm, "Bàn 2"));
                Assert.Equal("Mới", Store.Ban(frm, "Bàn 2").Data.GhiChu);
                Assert.Equal("Khách quen", new Rep().LayHoaDonTheoId(hd.Id).GhiChu);
            }
        }
    }
}
