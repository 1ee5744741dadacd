/*
 * Defines two plain result holders, with TKDanhMucHang holding a list of TKHang. The only
 * behaviour is that the constructor starts TkHangs as an empty list.
 */
using System;
using System.Collections.Generic;

namespace welmeRen.Reposite
{
    public class TKDanhMucHang
    {
        public Guid IdDanhMuc { get; set; }
        public string Ten { get; set; }
        public int SoLuong { get; set; }
        /// <summary>
        /// TongTien is long while TKHang.TongTien is int, so this total can hold values above
        /// int.MaxValue.
        /// </summary>
        public long TongTien { get; set; }
        public int ThuTu { get; set; }
        public List<TKHang> TkHangs { get; set; }
        public TKDanhMucHang()
        {
            TkHangs = new List<TKHang>();
        }
    }

    public class TKHang
    {
        public Guid? IdHang { get; set; }
        public Guid IdDanhMucHang { get; set; }
        public string Ten { get; set; }
        public int SoLuong { get; set; }
        public int TongTien { get; set; }
    }
}
