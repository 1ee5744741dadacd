/*
 * Holds a ddhl_LoaiGia with an int Id. Its ddhl_Ban_LoaiGia property is serialized and builds a
 * new list of matching links from LocalEntities._Entities on every read. It returns null when that
 * store is null.
 */
using System.Collections.Generic;
using System.Linq;

namespace welmeRen.Model
{
    public class ddhl_LoaiGia
    {
        public ddhl_LoaiGia()
        {
        }
        public string MoTa { get; set; }
        public int Id { get; set; }
        public string Ten { get; set; }
        public List<ddhl_Ban_LoaiGia> ddhl_Ban_LoaiGia
        {
            get
            {
                if (LocalEntities._Entities == null) return null;
                return LocalEntities._Entities.ddhl_Ban_LoaiGia.Where(e => e.IdLoaiGia == this.Id).ToList();
            }
        }
    }
}
