/*
 * Holds a ddhl_MayIn. Its serialized ddhl_CuaHang property scans LocalEntities._Entities for
 * ddhl_CuaHang records whose int? IdMayIn equals Id, so records with a null IdMayIn never appear.
 * It returns null when the store is null.
 */
using System.Collections.Generic;
using System.Linq;

namespace welmeRen.Model
{
    public class ddhl_MayIn
    {
        public ddhl_MayIn()
        {
        }
        public int Id { get; set; }
        public string Ten { get; set; }
        public string MoTa { get; set; }
        public int ChieuRong { get; set; }
        public List<ddhl_CuaHang> ddhl_CuaHang
        {
            get
            {
                if (LocalEntities._Entities == null) return null;
                return LocalEntities._Entities.ddhl_CuaHang.Where(e => e.IdMayIn == Id).ToList();
            }
        }
    }
}
