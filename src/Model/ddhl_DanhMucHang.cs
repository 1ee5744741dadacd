/*
 * Holds a ddhl_DanhMucHang with an owned ddhl_Hang list and a JsonIgnore property that finds its
 * ddhl_CuaHang in LocalEntities._Entities. That property returns null when the store is null or no
 * Id matches. The constructor gives each new instance a new Guid and an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace welmeRen.Model
{
    public class ddhl_DanhMucHang
    {
        public ddhl_DanhMucHang()
        {
            this.ddhl_Hang = new List<ddhl_Hang>();
            this.Id = Guid.NewGuid();
        }
        public System.Guid Id { get; set; }
        public int IdDanhMuc { get; set; }
        public System.Guid IdCuaHang { get; set; }

        public string Ten { get; set; }
        public string GioiThieu { get; set; }
        public DateTime? NgayTao { get; set; }
        public string Anh { get; set; }
        public int? ThuTu { get; set; }
        public bool Xoa { get; set; }

        [JsonIgnore]
        public virtual ddhl_CuaHang ddhl_CuaHang
        {
            get
            {
                if (LocalEntities._Entities == null) return null;
                return LocalEntities._Entities.ddhl_CuaHang.FirstOrDefault(e => e.Id == this.IdCuaHang);
            }
        }
        public virtual List<ddhl_Hang> ddhl_Hang { get; set; }
    }
}
