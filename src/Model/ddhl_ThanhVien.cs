/*
 * Holds a ddhl_ThanhVien and sets a new Guid on each instance. It has no JsonIgnore attributes, so
 * default Newtonsoft serialization includes every property.
 */
using System;

namespace welmeRen.Model
{
    public class ddhl_ThanhVien
    {
        public ddhl_ThanhVien()
        {
            this.Id = Guid.NewGuid();
        }

        public Guid Id { get; set; }
        public string Username { get; set; }
        public string HoChuLot { get; set; }
        public string Ten { get; set; }
        public string TenHienThi { get; set; }
        public DateTime? NgaySinh { get; set; }
        public string Email { get; set; }
        public string MatKhau { get; set; }
        public string DienThoai { get; set; }
        public DateTime? NgayTao { get; set; }
        /// <summary>
        /// DaKichHoat and BiCam are bool?, so null is a third state, separate from false.
        /// </summary>
        public bool? DaKichHoat { get; set; }
        public bool? BiCam { get; set; }
        public string Salt { get; set; }
    }
}
