/*
 * Links a ddhl_Ban (Guid IdBan) to a ddhl_LoaiGia (int IdLoaiGia) and adds a time range and
 * schedule fields. Its JsonIgnore properties find both records in LocalEntities._Entities by Id.
 * They return null when the store is null or nothing matches.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
namespace welmeRen.Model
{
    public class ddhl_Ban_LoaiGia
    {
        public System.Guid IdBan { get; set; }
        public int IdLoaiGia { get; set; }
        /// <summary>
        /// BatDau and KetThuc are non-nullable DateTime, so a record built without them holds
        /// DateTime.MinValue.
        /// </summary>
        public DateTime BatDau { get; set; }
        public DateTime KetThuc { get; set; }
        public string ThuCuaTuan { get; set; }
        public bool HangDauTien { get; set; }
        [JsonIgnore]
        public virtual ddhl_Ban ddhl_Ban
        {
            get
            {
                if (LocalEntities._Entities == null) return null;
                return LocalEntities._Entities.ddhl_Ban.FirstOrDefault(e => e.Id == IdBan);
            }
        }
        [JsonIgnore]
        public virtual ddhl_LoaiGia ddhl_LoaiGia
        {
            get
            {
                if (LocalEntities._Entities == null) return null;
                return LocalEntities._Entities.ddhl_LoaiGia.FirstOrDefault(e => e.Id == IdLoaiGia);
            }
        }
    }
}
