/*
 * Checks the table price calculation against the sample menu. Each test lays fresh data with
 * Store.Start, builds an unsaved table whose end time is noon today, attaches price types and item
 * lines, runs TableItem.Cal and compares the totals it writes back. Items are looked up by name in
 * the loaded menu, so the expected numbers depend on the shipped data.
 */
using System;
using System.Linq;
using welmeRen.Component;
using welmeRen.Model;
using Xunit;

namespace welmeRen.Tests
{
    // TableItem.Cal and GetBanLoaiGia on the sample menu: Cà phê đen 20000/25000, Bạc xỉu 28000/33000,
    // Cà phê sữa 25000/30000 less 10%, Nước cam 30000/35000 KhongGiam, Bida (giờ) 60000/80000 an hour.
    public class PricingTests
    {
        /// <summary>
        /// Noon today, kept in UTC. A window of 11 to 13 covers it and 13 to 15 does not, which the
        /// first test relies on.
        /// </summary>
        private static readonly DateTime Trua = DateTime.Today.AddHours(12).ToUniversalTime();

        private static ddhl_Ban Ban(params ddhl_Ban_LoaiGia[] loaiGia)
        {
            var ban = new ddhl_Ban { ThoiGianKetThuc = Trua };
            ban.ddhl_Ban_LoaiGia.AddRange(loaiGia);
            return ban;
        }

        private static ddhl_Ban_LoaiGia LoaiGia(int id, int tuGio, int denGio, string thu = "2345678", bool hangDauTien = false)
        {
            // Only the hour of BatDau and KetThuc is set; the date stays fixed at 1 January 2000.
            // ThuCuaTuan lists weekday digits, 2 for Monday through 8 for Sunday.
            return new ddhl_Ban_LoaiGia { IdLoaiGia = id, BatDau = new DateTime(2000, 1, 1, tuGio, 0, 0), KetThuc = new DateTime(2000, 1, 1, denGio, 0, 0), ThuCuaTuan = thu, HangDauTien = hangDauTien };
        }

        private static ddhl_Ban_Hang Hang(string ten, int soLuong)
        {
            // Single throws when the name is missing from the menu or appears twice.
            return new ddhl_Ban_Hang { IdHang = frmMain.Rep.LayHang().Single(e => e.Ten == ten).Id, Ten = ten, SoLuong = soLuong };
        }

        [Fact]
        public void PriceTypeFollowsTimeOfDayAndWeekday()
        {
            using (Store.Start())
            {
                // Today's weekday digit: Monday (DayOfWeek 1) gives 2, Saturday gives 7, Sunday
                // gives 8.
                var homNay = DateTime.Now.DayOfWeek == DayOfWeek.Sunday ? "8" : ((int)DateTime.Now.DayOfWeek + 1).ToString();
                var ban = Ban(LoaiGia(1, 0, 23), LoaiGia(2, 11, 13));
                ban.ddhl_Ban_Hang.Add(Hang("Cà phê đen", 1));
                TableItem.Cal(ban);
                // Both windows cover noon and type 2 is chosen, so Cà phê đen costs its second
                // price, 25000.
                Assert.Equal(2, TableItem.GetBanLoaiGia(ban).IdLoaiGia);
                Assert.Equal(25000, ban.TienPhaiThanhToan);

                Assert.Equal(1, TableItem.GetBanLoaiGia(Ban(LoaiGia(1, 0, 23), LoaiGia(2, 13, 15))).IdLoaiGia);
                // Removing today's digit from type 2 leaves only type 1 applicable.
                Assert.Equal(1, TableItem.GetBanLoaiGia(Ban(LoaiGia(1, 0, 23), LoaiGia(2, 11, 13, "2345678".Replace(homNay, "")))).IdLoaiGia);
            }
        }

        [Fact]
        public void HangDauTienPricesOnlyTheFirstUnitOfTheFirstLine()
        {
            using (Store.Start())
            {
                var ban = Ban(LoaiGia(2, 0, 23, hangDauTien: true));
                ban.ddhl_Ban_Hang.Add(Hang("Cà phê đen", 3));
                ban.ddhl_Ban_Hang.Add(Hang("Bạc xỉu", 2));
                TableItem.Cal(ban);
                // Only the first unit of the first line takes the type-2 price: 25000 + 2 × 20000
                // = 65000. Bạc xỉu stays at 2 × 33000 = 66000.
                Assert.Equal(25000 + 2 * 20000, ban.ddhl_Ban_Hang[0].TienChuaGiam);
                Assert.Equal(2 * 33000, ban.ddhl_Ban_Hang[1].TienChuaGiam);
            }
        }

        [Fact]
        public void HourlyItemsArePricedByTheTimeSpent()
        {
            using (Store.Start())
            {
                var ban = Ban(LoaiGia(1, 0, 23));
                ban.ThoiGianBatDau = Trua.AddMinutes(-90);
                ban.ddhl_Ban_Hang.Add(Hang("Bida (giờ)", 1));
                TableItem.Cal(ban);
                // 90 minutes at 60000 an hour: 1.5 × 60000 = 90000.
                Assert.Equal(90000, ban.TienPhaiThanhToan);
            }
        }

        [Fact]
        public void ItemAndExtraDiscounts()
        {
            using (Store.Start())
            {
                var ban = Ban(LoaiGia(1, 0, 23));
                ban.ddhl_Ban_Hang.Add(Hang("Cà phê sữa", 2));
                ban.ddhl_Ban_Hang.Add(Hang("Nước cam", 1));
                ban.PhanTramGiamThem = 20;
                TableItem.Cal(ban);
                // Before discounts the total is 2 × 25000 + 30000 = 80000. The 10% off Cà phê sữa
                // gives 45000 + 30000 = 75000.
                Assert.Equal(80000, ban.TienChuaGiam);
                Assert.Equal(75000, ban.TienDaGiam);
                // The extra 20% applies to the 45000 only, because Nước cam is KhongGiam. That is
                // 9000 off, leaving 66000 to pay.
                Assert.Equal(75000 - 9000, ban.TienPhaiThanhToan);

                // an item with no price list entry adds nothing
                var khan = new ddhl_Hang { Id = Guid.NewGuid(), Ten = "Khăn lạnh" };
                // Added to the first category so that Hang can find it through LayHang.
                frmMain.Rep.LayDanhMucHang().First().ddhl_Hang.Add(khan);
                ban.ddhl_Ban_Hang.Add(Hang("Khăn lạnh", 1));
                TableItem.Cal(ban);
                Assert.Equal(75000, ban.TienDaGiam);
            }
        }
    }
}
