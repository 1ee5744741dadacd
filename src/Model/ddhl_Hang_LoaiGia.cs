/*
 * Pairs a ddhl_Hang with an int IdLoaiGia and an optional Gia. Its JsonIgnore property finds the
 * ddhl_Hang in LocalEntities._Entities, or returns null when the store is null or no Id matches.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
namespace welmeRen.Model
{
    public class ddhl_Hang_LoaiGia
    {
        public int IdLoaiGia { get; set; }
        public System.Guid IdHang { get; set; }
        public int? Gia { get; set; }
        [JsonIgnore]
        public virtual ddhl_Hang ddhl_Hang
        {
            get
            {
                if (LocalEntities._Entities == null) return null;
                return LocalEntities._Entities.ddhl_Hang.FirstOrDefault(e => e.Id == IdHang);
            }
        }
    }
}
