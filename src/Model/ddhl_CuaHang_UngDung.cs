/*
 * Records a link from one ddhl_CuaHang to an IdUngDung value, with a KichHoat flag, dates and two
 * long counters. Its JsonIgnore property finds the ddhl_CuaHang in LocalEntities._Entities, or
 * returns null.
 */
using System;
using System.Linq;
using Newtonsoft.Json;

namespace welmeRen.Model
{
    public class ddhl_CuaHang_UngDung
    {
        public int Id { get; set; }
        public System.Guid IdCuaHang { get; set; }
        public int IdUngDung { get; set; }
        public bool KichHoat { get; set; }
        public DateTime NgayKichHoat { get; set; }
        /// <summary>
        /// NgayHetHan and NgayDangKyLai are nullable, unlike NgayKichHoat. A missing value is
        /// therefore null here, not DateTime.MinValue.
        /// </summary>
        public DateTime? NgayHetHan { get; set; }
        public DateTime? NgayDangKyLai { get; set; }
        public long SoHoaDonDaDung { get; set; }
        public long SoHoaDonConLai { get; set; }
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
