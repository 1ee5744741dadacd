/*
 * Holds a ddhl_TrangThaiBan with an int Id. Its serialized ddhl_Ban property returns a new list of
 * the ddhl_Ban records whose int? IdTrangThaiBan equals Id. It returns null when
 * LocalEntities._Entities is null.
 */
using System.Collections.Generic;
using System.Linq;

namespace welmeRen.Model
{
    public class ddhl_TrangThaiBan
    {
        public ddhl_TrangThaiBan()
        {
        }
        public int Id { get; set; }
        public string Ten { get; set; }
        public virtual List<ddhl_Ban> ddhl_Ban
        {
            get
            {
                if (LocalEntities._Entities == null) return null;
                return LocalEntities._Entities.ddhl_Ban.Where(e => e.IdTrangThaiBan == Id).ToList();
            }
        }
    }
}
