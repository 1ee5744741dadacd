/*
 * Holds a ddhl_HoaDon with its owned ddhl_HoaDon_Hang list and a JsonIgnore lookup of the ddhl_Ban
 * it points to through the nullable IdBan. The constructor gives each instance a new Guid and an
 * empty list. Newtonsoft replaces Id from the JSON when the JSON has one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace welmeRen.Model
{
  public class ddhl_HoaDon
    {
      public ddhl_HoaDon()
      {
          this.ddhl_HoaDon_Hang = new List<ddhl_HoaDon_Hang>();
          this.Id = Guid.NewGuid();
      }
        public System.Guid Id { get; set; }
        public Guid? IdBan { get; set; }
        public Guid? IdPhong { get; set; }
        /// <summary>
        /// IdThanhVien is a non-nullable Guid here, but ddhl_Ban.IdThanhVien is Guid?, so a null
        /// from ddhl_Ban cannot be stored here as is.
        /// </summary>
        public Guid IdThanhVien { get; set; }
        public int MHD { get; set; }
        public string TenBan { get; set; }
        public string TenThanhVien { get; set; }
        public DateTime ThoiGianBatDau { get; set; }
        public DateTime ThoiGianKetThuc { get; set; }
        public int TienChuaGiam { get; set; }
        public int TienDaGiam { get; set; }
        public double PhanTramGiam { get; set; }
        public double? PhanTramGiamThem { get; set; }
        public int? TienPhaiThanhToan { get; set; }
        public string GhiChu { get; set; }
        public bool Xoa { get; set; }
        public Guid? IdCuaHang { get; set; }
        public int? DongBo { get; set; }

        /// <summary>
        /// A null IdBan matches no e.Id, so this property returns null.
        /// </summary>
        [JsonIgnore]
        public ddhl_Ban ddhl_Ban
        {
            get
            {
                if (LocalEntities._Entities == null) return null;
                return LocalEntities._Entities.ddhl_Ban.FirstOrDefault(e => e.Id == IdBan);
            }
        }
        public List<ddhl_HoaDon_Hang> ddhl_HoaDon_Hang { get; set; }
    }
}
