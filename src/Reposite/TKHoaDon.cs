/*
 * A plain holder with no behaviour. Its IdThanhVien is Guid? and TienPhaiThanhToan is int, the
 * reverse of ddhl_HoaDon, where they are Guid and int?.
 */
using System;


namespace welmeRen.Reposite
{
    public class TKHoaDon
    {
        public Guid? IdThanhVien { get; set; }
        public string TenThanhVien { get; set; }
        public int SoHoaDon { get; set; }
        public int TienChuaGiam { get; set; }
        public int TienDaGiam { get; set; }
        public int TienPhaiThanhToan { get; set; }
    }
}
