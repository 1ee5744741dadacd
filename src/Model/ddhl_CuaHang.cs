/*
 * Defines ddhl_CuaHang and the link type ddhl_CuaHang_CauHinhCuaHang. ddhl_CuaHang owns settable
 * lists of config links and ddhl_CuaHang_UngDung rows, plus one ddhl_CuaHang_ThayDoi. Its
 * ddhl_MayIn, ddhl_DanhMucHang and ddhl_KhuVuc properties are queries over the static
 * LocalEntities._Entities store. The link type finds both of its ends in the same store. Each of
 * these queries returns null when the store is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace welmeRen.Model
{
    public class ddhl_CuaHang
    {
        public ddhl_CuaHang()
        {
            // Both owned lists start empty. ddhl_CuaHang_ThayDoi is not set here, so it stays null
            // until something assigns it.
            this.ddhl_CuaHang_CauHinhCuaHang = new List<ddhl_CuaHang_CauHinhCuaHang>();
            this.ddhl_CuaHang_UngDung = new List<ddhl_CuaHang_UngDung>();
        }
        public Guid Id { get; set; }
        public string Ten { get; set; }
        public string GioiThieu { get; set; }
        public Guid? IdDiaDiem { get; set; }
        public int? IdLoaiCuaHang { get; set; }
        public Guid? IdThanhVien { get; set; }
        public string DiaChi { get; set; }
        public string DienThoai { get; set; }
        public string Website { get; set; }
        public string Email { get; set; }
        public string Logo { get; set; }
        public int? IdMayIn { get; set; }
        public System.DateTime NgayTao { get; set; }
        public string ThongBaoHD { get; set; }

        /// <summary>
        /// IdMayIn is int?, so a null IdMayIn matches no ddhl_MayIn and the property returns null.
        /// </summary>
        [JsonIgnore]
        public virtual ddhl_MayIn ddhl_MayIn
        {
            get
            {
                if (LocalEntities._Entities == null) return null;
                return LocalEntities._Entities.ddhl_MayIn.FirstOrDefault(e => e.Id == this.IdMayIn);
            }
        }
        public virtual List<ddhl_CuaHang_CauHinhCuaHang> ddhl_CuaHang_CauHinhCuaHang { get; set; }
        public virtual List<ddhl_CuaHang_UngDung> ddhl_CuaHang_UngDung { get; set; }
        public ddhl_CuaHang_ThayDoi ddhl_CuaHang_ThayDoi { get; set; }

        /// <summary>
        /// This property and the ddhl_KhuVuc one below have no JsonIgnore. Serializing a
        /// ddhl_CuaHang therefore writes every ddhl_DanhMucHang and ddhl_KhuVuc whose IdCuaHang
        /// equals Id. Each read scans the whole store and builds a new list.
        /// </summary>
        public virtual List<ddhl_DanhMucHang> ddhl_DanhMucHang
        {
            get
            {
                if (LocalEntities._Entities == null) return null;
                return LocalEntities._Entities.ddhl_DanhMucHang.Where(e => e.IdCuaHang == Id).ToList();
            }
        }
        public virtual List<ddhl_KhuVuc> ddhl_KhuVuc
        {
            get
            {
                if (LocalEntities._Entities == null) return null;
                return LocalEntities._Entities.ddhl_KhuVuc.Where(e => e.IdCuaHang == Id).ToList();
            }
        }
    }

    /// <summary>
    /// Joins a ddhl_CuaHang (by Guid) to a ddhl_CauHinhCuaHang (by int) and holds a GiaTri string
    /// for that pair.
    /// </summary>
    public class ddhl_CuaHang_CauHinhCuaHang
    {
        public System.Guid IdCuaHang { get; set; }
        public int IdCauHinhCuaHang { get; set; }
        public string GiaTri { get; set; }

        [JsonIgnore]
        public ddhl_CauHinhCuaHang ddhl_CauHinhCuaHang
        {
            get
            {
                if (LocalEntities._Entities == null) return null;
                return LocalEntities._Entities.ddhl_CauHinhCuaHang.FirstOrDefault(e => e.Id == IdCauHinhCuaHang);
            }
        }
        [JsonIgnore]
        public ddhl_CuaHang ddhl_CuaHang
        {
            get
            {
                if (LocalEntities._Entities == null) return null;
                return LocalEntities._Entities.ddhl_CuaHang.FirstOrDefault(e => e.Id == IdCuaHang);
            }
        }
    }
}
