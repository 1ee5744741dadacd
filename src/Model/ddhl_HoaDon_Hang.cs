/*
 * Holds one ddhl_HoaDon_Hang row with a new Guid per instance and two JsonIgnore lookups into
 * LocalEntities._Entities: its ddhl_Hang by IdHang and its ddhl_HoaDon by IdHoaDon. Each returns
 * null when the store is null, the key is null or no Id matches.
 */
using System;
using System.Linq;
using Newtonsoft.Json;

namespace welmeRen.Model
{
    public class ddhl_HoaDon_Hang
    {
        public ddhl_HoaDon_Hang()
        {
            this.Id = Guid.NewGuid();
        }
        public System.Guid Id { get; set; }
        public Guid? IdHoaDon { get; set; }
        public Guid? IdHang { get; set; }
        public string Ten { get; set; }
        public int Gia { get; set; }
        public int SoLuong { get; set; }
        public int TienChuaGiam { get; set; } 
        public int TienDaGiam { get; set; } 
        public double PhanTramGiam { get; set; } 

        /// <summary>
        /// The ddhl_HoaDon lookup below uses IdHoaDon, not this property, so changing this value
        /// has no effect on that lookup.
        /// </summary>
        public Guid ddhl_HoaDonId { get; set; }
        [JsonIgnore]
        public ddhl_Hang ddhl_Hang
        {
            get
            {
                if (LocalEntities._Entities == null) return null;
                return LocalEntities._Entities.ddhl_Hang.FirstOrDefault(e => e.Id == IdHang);
            }
        }
        [JsonIgnore]
        public ddhl_HoaDon ddhl_HoaDon
        {
            get
            {
                if (LocalEntities._Entities == null) return null;
                return LocalEntities._Entities.ddhl_HoaDon.FirstOrDefault(e => e.Id == IdHoaDon);
            }
        }
    }
}
