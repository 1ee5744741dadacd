/*
 * Holds a ddhl_Hang with owned ddhl_Ban_Hang and ddhl_Hang_LoaiGia lists. A JsonIgnore property
 * finds its ddhl_DanhMucHang by IdDanhMucHang. A ddhl_HoaDon_Hang list is computed from
 * LocalEntities._Entities. Both lookups return null when that store is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace welmeRen.Model
{
    public class ddhl_Hang
    {
        /// <summary>
        /// Unlike ddhl_DanhMucHang and ddhl_KhuVuc, this constructor does not set Id. A new
        /// ddhl_Hang keeps Guid.Empty until Id is assigned.
        /// </summary>
        public ddhl_Hang()
        {
            ddhl_Ban_Hang = new List<ddhl_Ban_Hang>();
            ddhl_Hang_LoaiGia = new List<ddhl_Hang_LoaiGia>();
        }
        public System.Guid Id { get; set; }
        public string Ten { get; set; }
        public string Anh { get; set; }
        public int Gia { get; set; }
        public double PhanTramGiam { get; set; }
        public string MoTa { get; set; }
        public int ThuTu { get; set; }
        public bool ThoiGian { get; set; }
        public Guid IdDanhMucHang { get; set; }
        public bool Xoa { get; set; }
        public bool? KhongGiam { get; set; }
        public List<ddhl_Ban_Hang> ddhl_Ban_Hang { get; set; }
        [JsonIgnore]
        public ddhl_DanhMucHang ddhl_DanhMucHang
        {
            get
            {
                if (LocalEntities._Entities == null) return null;
                return LocalEntities._Entities.ddhl_DanhMucHang.FirstOrDefault(e => e.Id == IdDanhMucHang);
            }
        }
        public List<ddhl_Hang_LoaiGia> ddhl_Hang_LoaiGia { get; set; }
        /// <summary>
        /// This property has no JsonIgnore, so it is serialized. ddhl_HoaDon_Hang.IdHang is Guid?,
        /// so rows with a null IdHang never appear in this list.
        /// </summary>
        public List<ddhl_HoaDon_Hang> ddhl_HoaDon_Hang
        {
            get
            {
                if (LocalEntities._Entities == null) return null;
                return LocalEntities._Entities.ddhl_HoaDon_Hang.Where(e => e.IdHang == this.Id).ToList();
            }
        }

    }
}
