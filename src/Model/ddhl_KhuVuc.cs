/*
 * Holds a ddhl_KhuVuc with an owned ddhl_Ban list and a new Guid per instance. Its JsonIgnore
 * property finds the ddhl_CuaHang by IdCuaHang in LocalEntities._Entities. It returns null when
 * the store is null or nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace welmeRen.Model
{
    public class ddhl_KhuVuc
    {
        public ddhl_KhuVuc()
        {
            ddhl_Ban = new List<ddhl_Ban>();
            Id = Guid.NewGuid();
        }
        public System.Guid Id { get; set; }
        public System.Guid IdCuaHang { get; set; }
        public string Ten { get; set; }
        public string GhiChu { get; set; }
        public int ThuTu { get; set; }
        public List<ddhl_Ban> ddhl_Ban { get; set; }
        [JsonIgnore]
        public ddhl_CuaHang ddhl_CuaHang
        {
            get
            {
                if (LocalEntities._Entities == null) return null;
                return LocalEntities._Entities.ddhl_CuaHang.FirstOrDefault(e => e.Id == this.IdCuaHang);
            }
        }
    }
}
