/*
 * Holds the application's data as in-memory lists and stores them as one encrypted JSON file in an
 * AppData folder beside the executable. The constructor creates empty lists, records itself in the
 * static _Entities, then calls Load, which replaces the lists with those read from the file.
 * Nested records are not stored at top level, and read-only properties flatten them out of their
 * parent lists on each access. SaveChanges serializes the top-level lists, encrypts the JSON and
 * overwrites the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using welmeRen.Service;
using Newtonsoft.Json;

namespace welmeRen.Model
{
    public class LocalEntities : IJsonContext
    {
        /// <summary>
        /// Used by both SaveChanges and Load, so a file is decrypted with the same key it was
        /// encrypted with.
        /// </summary>
        private const string DataKey = "CHANGEME";

        private readonly ISecureSvc _secureSvc;

        /// <summary>
        /// Every constructor call sets this, so it refers to the most recently created instance.
        /// </summary>
        public static LocalEntities _Entities;

        public LocalEntities()
        {
            _secureSvc = new SecureSvc();
            _Entities = this;
            // Lists start empty so they stay usable when Load finds no file or an empty one.
            ddhl_CauHinhClient = new List<ddhl_CauHinhClient>();
            ddhl_CuaHang = new List<ddhl_CuaHang>();
            ddhl_MayIn = new List<ddhl_MayIn>();
            ddhl_KhuVuc = new List<ddhl_KhuVuc>();
            ddhl_DanhMucHang = new List<ddhl_DanhMucHang>();
            ddhl_LoaiGia = new List<ddhl_LoaiGia>();
            ddhl_TrangThaiBan = new List<ddhl_TrangThaiBan>();
            ddhl_HoaDon = new List<ddhl_HoaDon>();
            ddhl_CauHinhCuaHang = new List<ddhl_CauHinhCuaHang>();
            ddhl_ThanhVien = new List<ddhl_ThanhVien>();
            Load();
        }

        /// <summary>
        /// Built anew from ddhl_KhuVuc on each read, so adding to or removing from the returned
        /// list changes no stored data. Changes must go through the owning area.
        /// </summary>
        public List<ddhl_Ban> ddhl_Ban
        {
            get { return ddhl_KhuVuc.SelectMany(e => e.ddhl_Ban).ToList(); }
        }

        public List<ddhl_Ban_Hang> ddhl_Ban_Hang
        {
            get { return ddhl_Ban.SelectMany(e => e.ddhl_Ban_Hang).ToList(); }
        }

        public List<ddhl_Ban_LoaiGia> ddhl_Ban_LoaiGia
        {
            get { return ddhl_Ban.SelectMany(e => e.ddhl_Ban_LoaiGia).ToList(); }
        }

        public List<ddhl_CuaHang_CauHinhCuaHang> ddhl_CuaHang_CauHinhCuaHang
        {
            get { return ddhl_CuaHang.SelectMany(e => e.ddhl_CuaHang_CauHinhCuaHang).ToList(); }
        }

        public List<ddhl_CuaHang_UngDung> ddhl_CuaHang_UngDung
        {
            get { return ddhl_CuaHang.SelectMany(e => e.ddhl_CuaHang_UngDung).ToList(); }
        }

        public List<ddhl_Hang> ddhl_Hang
        {
            get { return ddhl_DanhMucHang.SelectMany(e => e.ddhl_Hang).ToList(); }
        }

        /// <summary>
        /// Flattens two levels: first categories to their items, then items to their price links.
        /// </summary>
        public List<ddhl_Hang_LoaiGia> ddhl_Hang_LoaiGia
        {
            get
            {
                return ddhl_DanhMucHang.SelectMany(e => e.ddhl_Hang)
                    .SelectMany(e => e.ddhl_Hang_LoaiGia)
                    .ToList();
            }
        }

        public List<ddhl_HoaDon_Hang> ddhl_HoaDon_Hang
        {
            get { return ddhl_HoaDon.SelectMany(e => e.ddhl_HoaDon_Hang).ToList(); }
        }

        /// <summary>
        /// The settable top-level collections are the only ones SaveChanges writes and Load
        /// restores.
        /// </summary>
        public List<ddhl_CauHinhClient> ddhl_CauHinhClient { get; set; }
        public List<ddhl_CuaHang> ddhl_CuaHang { get; set; }
        public List<ddhl_MayIn> ddhl_MayIn { get; set; }
        public List<ddhl_KhuVuc> ddhl_KhuVuc { get; set; }
        public List<ddhl_DanhMucHang> ddhl_DanhMucHang { get; set; }
        public List<ddhl_LoaiGia> ddhl_LoaiGia { get; set; }
        public List<ddhl_TrangThaiBan> ddhl_TrangThaiBan { get; set; }
        public List<ddhl_HoaDon> ddhl_HoaDon { get; set; }
        public List<ddhl_CauHinhCuaHang> ddhl_CauHinhCuaHang { get; set; }
        public List<ddhl_ThanhVien> ddhl_ThanhVien { get; set; }

        /// <summary>
        /// The path is resolved from the executable's folder, not from the current working
        /// directory.
        /// </summary>
        private static string GetDataPath()
        {
            return Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "AppData", "data.dorrenix");
        }

        public bool SaveChanges()
        {
            string path = GetDataPath();
            // The anonymous object takes its keys from these property names, which match those of
            // Data so that Load can map them back. The flattened lists are not written.
            string json = JsonConvert.SerializeObject(new
            {
                ddhl_CuaHang,
                ddhl_CauHinhClient,
                ddhl_MayIn,
                ddhl_KhuVuc,
                ddhl_DanhMucHang,
                ddhl_LoaiGia,
                ddhl_TrangThaiBan,
                ddhl_HoaDon,
                ddhl_CauHinhCuaHang,
                ddhl_ThanhVien
            });
            string encrypted = _secureSvc.Encrypt(json, DataKey);
            // Replaces the whole file. True is returned unless an exception propagates.
            File.WriteAllText(path, encrypted);
            return true;
        }

        public bool Load()
        {
            string path = GetDataPath();
            // On first run this creates the folder and an empty file, reports success, and leaves
            // the constructor's empty lists in place.
            if (!File.Exists(path))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.Create(path).Dispose();
                return true;
            }

            string content = File.ReadAllText(path);
            // An empty file, such as one just created above, skips decoding and yields false with
            // the lists unchanged.
            if (!string.IsNullOrEmpty(content))
            {
                try
                {
                    Data data = JsonConvert.DeserializeObject<Data>(_secureSvc.Decrypt(content, DataKey));
                    if (data != null)
                    {
                        // Only ddhl_CauHinhClient gets a fallback. Any other list absent from the
                        // JSON becomes null here.
                        ddhl_CuaHang = data.ddhl_CuaHang;
                        ddhl_CauHinhClient = data.ddhl_CauHinhClient ?? new List<ddhl_CauHinhClient>();
                        ddhl_MayIn = data.ddhl_MayIn;
                        ddhl_KhuVuc = data.ddhl_KhuVuc;
                        ddhl_DanhMucHang = data.ddhl_DanhMucHang;
                        ddhl_LoaiGia = data.ddhl_LoaiGia;
                        ddhl_TrangThaiBan = data.ddhl_TrangThaiBan;
                        ddhl_HoaDon = data.ddhl_HoaDon;
                        ddhl_CauHinhCuaHang = data.ddhl_CauHinhCuaHang;
                        ddhl_ThanhVien = data.ddhl_ThanhVien;
                        return true;
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
            // Reached when the file is empty or when the decrypted JSON deserializes to null.
            return false;
        }
    }

    /// <summary>
    /// The shape the decrypted file is deserialized into. Its list properties carry the same names
    /// as the keys SaveChanges writes.
    /// </summary>
    internal class Data
    {
        public List<ddhl_CuaHang> ddhl_CuaHang { get; set; }
        public List<ddhl_CauHinhClient> ddhl_CauHinhClient { get; set; }
        public List<ddhl_Ban_LoaiGia> ddhl_Ban_LoaiGia { get; set; }
        public List<ddhl_MayIn> ddhl_MayIn { get; set; }
        public List<ddhl_KhuVuc> ddhl_KhuVuc { get; set; }
        public List<ddhl_DanhMucHang> ddhl_DanhMucHang { get; set; }
        public List<ddhl_LoaiGia> ddhl_LoaiGia { get; set; }
        public List<ddhl_TrangThaiBan> ddhl_TrangThaiBan { get; set; }
        public List<ddhl_HoaDon> ddhl_HoaDon { get; set; }
        public List<ddhl_CauHinhCuaHang> ddhl_CauHinhCuaHang { get; set; }
        public List<ddhl_ThanhVien> ddhl_ThanhVien { get; set; }
    }
}
