/*
 * Holds a dated NoiDung string for one ddhl_CuaHang, keyed by IdCuaHang, and has no Id of its own.
 * Its JsonIgnore property finds that ddhl_CuaHang in LocalEntities._Entities. It returns null when
 * the store is null or no Id matches.
 */
using System;
using System.Linq;
using Newtonsoft.Json;

namespace welmeRen.Model
{
    public class ddhl_CuaHang_ThayDoi
    {
        public ddhl_CuaHang_ThayDoi()
        {
        }

        public Guid IdCuaHang { get; set; }

        public DateTime NgayThayDoi { get; set; }

        public string NoiDung { get; set; }

        [JsonIgnore]
        public virtual ddhl_CuaHang ddhl_CuaHang
        {
            get
            {
                if (LocalEntities._Entities == null) return null;
                return LocalEntities._Entities.ddhl_CuaHang.FirstOrDefault(e => e.Id == IdCuaHang);
            }
        }
    }
}
