/*
 * Holds a ddhl_CauHinhCuaHang with an int Id, a MacDinh string and an owned list of
 * ddhl_CuaHang_CauHinhCuaHang links. The constructor starts that list empty. Unlike the link type,
 * it has no store lookups.
 */
using System.Collections.Generic;

namespace welmeRen.Model
{
    public class ddhl_CauHinhCuaHang
    {
        public ddhl_CauHinhCuaHang()
        {
            this.ddhl_CuaHang_CauHinhCuaHang = new List<ddhl_CuaHang_CauHinhCuaHang>();
        }
        public int Id { get; set; }
        public string Ten { get; set; }
        public string MacDinh { get; set; }
        public string GhiChu { get; set; }
        public List<ddhl_CuaHang_CauHinhCuaHang> ddhl_CuaHang_CauHinhCuaHang { get; set; }
    }
}
