/*
 * Holds one ddhl_Ban record with its own fields and two owned lists. Its ddhl_KhuVuc,
 * ddhl_TrangThaiBan and ddhl_HoaDon properties find related records by scanning the static
 * LocalEntities._Entities store on every read. When that store is null, each of these properties
 * returns null instead of throwing. The results are computed, not cached, so they show the store
 * as it is at the moment of reading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace welmeRen.Model
{
    public class ddhl_Ban
    {
        public ddhl_Ban()
        {
            // A new Guid is set here. When Newtonsoft deserializes, it runs this constructor first
            // and then replaces Id with the JSON value if the JSON has one.
            this.Id = Guid.NewGuid();
            this.ddhl_Ban_Hang = new List<ddhl_Ban_Hang>();
            this.ddhl_Ban_LoaiGia = new List<ddhl_Ban_LoaiGia>();
        }
        public System.Guid Id { get; set; }
        public string Ten { get; set; }
        public string GhiChu { get; set; }

        public Guid IdKhuVuc { get; set; }
        public int ThuTu { get; set; }

        public Guid? IdThanhVien { get; set; }
        public string TenThanhVien { get; set; }
        public int? IdTrangThaiBan { get; set; }

        public int? TienChuaGiam { get; set; }
        public int? TienDaGiam { get; set; }
        public double PhanTramGiam { get; set; }
        public double? PhanTramGiamThem { get; set; }
        public int? TienPhaiThanhToan { get; set; }

        public DateTime? ThoiGianBatDau { get; set; }
        public DateTime? ThoiGianKetThuc { get; set; }
        public string GhiChuHD { get; set; }
        public DateTime? ThoiGianLuu { get; set; }

        public Guid? IdHoaDon { get; set; }
        public int? MHD { get; set; }
        /// <summary>
        /// Newtonsoft skips this property. It returns the first ddhl_KhuVuc whose Id equals
        /// IdKhuVuc, or null if none matches.
        /// </summary>
        [JsonIgnore]
        public ddhl_KhuVuc ddhl_KhuVuc
        {
            get
            {
                if (LocalEntities._Entities == null) return null;
                return LocalEntities._Entities.ddhl_KhuVuc.FirstOrDefault(e => this.IdKhuVuc == e.Id);
            }
        }
        /// <summary>
        /// IdTrangThaiBan is int?, so a null value matches no e.Id and the property returns null.
        /// </summary>
        [JsonIgnore]
        public ddhl_TrangThaiBan ddhl_TrangThaiBan
        {
            get
            {
                if (LocalEntities._Entities == null) return null;
                return LocalEntities._Entities.ddhl_TrangThaiBan.FirstOrDefault(e => this.IdTrangThaiBan == e.Id);
            }
        }
        public List<ddhl_Ban_Hang> ddhl_Ban_Hang { get; set; }
        public List<ddhl_Ban_LoaiGia> ddhl_Ban_LoaiGia { get; set; }
        /// <summary>
        /// This property has no JsonIgnore, so serializing a ddhl_Ban runs the query and writes out
        /// the matching ddhl_HoaDon rows. ToList builds a new list on each read, so adding to that
        /// list does not change the store.
        /// </summary>
        public List<ddhl_HoaDon> ddhl_HoaDon
        {
            get
            {
                if (LocalEntities._Entities == null) return null;
                return LocalEntities._Entities.ddhl_HoaDon.Where(e => this.Id == e.IdBan).ToList();
            }
        }
    }

}
