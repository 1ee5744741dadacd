/*
 * Links a ddhl_Ban to a ddhl_Hang through the IdBan and IdHang pair and carries its own name,
 * price, quantity and money fields. Two JsonIgnore properties find both ends in
 * LocalEntities._Entities. Each returns null when the store is null or no Id matches.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
namespace welmeRen.Model
{
    public class ddhl_Ban_Hang
    {
        public System.Guid IdBan { get; set; }
        public System.Guid IdHang { get; set; }

        public string Ten { get; set; }
        public int Gia { get; set; }
        public int SoLuong { get; set; }

        /// <summary>
        /// These money fields are plain int, unlike the int? totals on ddhl_Ban.
        /// </summary>
        public int TienChuaGiam { get; set; }
        public int TienDaGiam { get; set; }
        public double PhanTramGiam { get; set; }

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
