/*
 * Exercises the repository that keeps the store's lists in one encrypted data file. The tests
 * cover saving with Luu and reading back through a fresh Rep, failure on a damaged file or a
 * missing folder, clearing whole lists, and the per-member and per-item summaries over a period. A
 * new Rep re-reads the file, so it shows what was really saved rather than what is held in memory.
 */
using System;
using System.IO;
using System.Linq;
using welmeRen.Model;
using welmeRen.Reposite;
using Xunit;

namespace welmeRen.Tests
{
    public class RepTests
    {
        [Fact]
        public void WhatIsSavedComesBackFromTheEncryptedFile()
        {
            using (Store.Start())
            {
                var tv = new ddhl_ThanhVien { TenHienThi = "Trần Văn Minh" };
                frmMain.Rep.ThemThanhVien(tv);
                Assert.True(frmMain.Rep.Luu());

                // The saved text must not hold the name in plain form.
                Assert.DoesNotContain("Trần Văn Minh", File.ReadAllText(Store.DataPath));
                var rep = new Rep();
                Assert.Equal("Trần Văn Minh", rep.LayThanhVien(tv.Id).TenHienThi);
                // The sample store's six tables must also survive the round trip.
                Assert.Equal(6, rep.LayBan().Count());
            }
        }

        [Fact]
        public void ADamagedFileIsKeptAndAMissingFolderIsMade()
        {
            // Lays the sample file and disposes the main form at once, leaving only the file.
            Store.Start().Dispose();
            File.WriteAllText(Store.DataPath, "không phải dữ liệu");
            // Loading garbage throws, and the file is left as it was rather than overwritten.
            Assert.ThrowsAny<Exception>(() => new Rep());
            Assert.Equal("không phải dữ liệu", File.ReadAllText(Store.DataPath));

            Directory.Delete(Path.GetDirectoryName(Store.DataPath), true);
            // With the folder gone, a new Rep starts empty and writes a new file.
            Assert.Empty(new Rep().LayCuaHang());
            Assert.True(File.Exists(Store.DataPath));
        }

        [Fact]
        public void DeleteAllEmptiesTheSavedLists()
        {
            using (Store.Start())
            {
                var rep = (Rep)frmMain.Rep;
                rep.ThemHoaDon(new ddhl_HoaDon { ddhl_HoaDon_Hang = { new ddhl_HoaDon_Hang { Ten = "Bạc xỉu" } } });
                // Both lists are emptied in memory; they reach the disk only after Luu.
                rep.XoaHoaDonHang();
                rep.XoaMayIn();
                rep.Luu();
                Assert.Empty(new Rep().LayHoaDonHang());
                Assert.Empty(new Rep().LayMayIn());
                // Invoices are cleared in a separate call, after their lines.
                rep.XoaHoaDon();
                rep.Luu();
                Assert.Empty(new Rep().LayHoaDon(-1));
            }
        }

        [Fact]
        public void SummariesCountInvoicesOfThePeriodOnly()
        {
            using (Store.Start())
            {
                var rep = frmMain.Rep;
                var hang = rep.LayHang().OrderBy(e => e.Ten).Take(2).ToList();
                var tv2 = Guid.NewGuid();
                var ngay = new DateTime(2026, 3, 10, 12, 0, 0);
                // Each invoice pays 1000 less than its subtotal. Its lines cover the first two
                // items by name, each worth 10000 a unit after discount.
                void HoaDon(Guid tv, DateTime ketThuc, int tien, params int[] soLuong)
                {
                    var hd = new ddhl_HoaDon { IdThanhVien = tv, ThoiGianKetThuc = ketThuc, TienChuaGiam = tien, TienPhaiThanhToan = tien - 1000 };
                    hd.ddhl_HoaDon_Hang = soLuong.Select((sl, i) => new ddhl_HoaDon_Hang { IdHoaDon = hd.Id, IdHang = hang[i].Id, Ten = hang[i].Ten, SoLuong = sl, TienDaGiam = sl * 10000 }).ToList();
                    rep.ThemHoaDon(hd);
                }
                HoaDon(frmMain.ThanhVien.Id, ngay, 50000, 2, 1);
                HoaDon(frmMain.ThanhVien.Id, ngay.AddHours(2), 30000, 3);
                HoaDon(tv2, ngay.AddHours(3), 20000, 1);
                // Two days later, past the end of the queried period.
                HoaDon(tv2, ngay.AddDays(2), 90000, 9, 9);

                var tk = rep.LayHoaDon(ngay.AddHours(-1), ngay.AddDays(1));
                var tk1 = tk.Single(e => e.IdThanhVien == frmMain.ThanhVien.Id);
                // The current member has two invoices: 50000 + 30000 = 80000, paid 49000 + 29000 =
                // 78000.
                Assert.Equal(new[] { 2, 80000, 78000 }, new[] { tk1.SoHoaDon, tk1.TienChuaGiam, tk1.TienPhaiThanhToan });
                Assert.Equal(1, tk.Single(e => e.IdThanhVien == tv2).SoHoaDon);

                var tkHang = rep.LayTkHang(ngay.AddHours(-1), ngay.AddDays(1)).ToList();
                Assert.Equal(2, tkHang.Count);
                var h0 = tkHang.Single(e => e.IdHang == hang[0].Id);
                // The first item sold 2 + 3 + 1 = 6 units, 6 × 10000 = 60000. The 9 units on the
                // late invoice do not count.
                Assert.Equal(new[] { 6, 60000 }, new[] { h0.SoLuong, h0.TongTien });
                Assert.Equal(hang[0].IdDanhMucHang, h0.IdDanhMucHang);
                Assert.Equal(1, tkHang.Single(e => e.IdHang == hang[1].Id).SoLuong);
            }
        }
    }
}
