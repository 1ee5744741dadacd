  /*
   * Declares the data-access contract for the model types. Most entity types get a parameterless
   * getter returning IEnumerable, plus void add and remove methods that each take one entity.
   * ddhl_HoaDon instead has keyed and date-bounded overloads. Luu and XoaHetDL each return a bool,
   * and the interface sets no call order between the add and remove methods and Luu.
   */
  using System;
  using System.Collections.Generic;
  using welmeRen.Model;

  namespace welmeRen.Reposite
  {
    public interface IRep
    {
      IEnumerable<ddhl_MayIn> LayMayIn();
      void ThemMayIn(ddhl_MayIn b);
      void XoaMayIn(ddhl_MayIn b);

      IEnumerable<ddhl_CuaHang> LayCuaHang();
      void ThemCuaHang(ddhl_CuaHang b);
      void XoaCuaHang(ddhl_CuaHang b);

      /// <summary>
      /// Unlike its neighbours, ddhl_CuaHang_UngDung has a getter and an add method but no remove
      /// method here.
      /// </summary>
      IEnumerable<ddhl_CuaHang_UngDung> LayCuaHangUngDung();
      void ThemCuaHangUngDung(ddhl_CuaHang_UngDung e);

      IEnumerable<ddhl_TrangThaiBan> LayTrangThaiBan();
      void ThemTrangThaiBan(ddhl_TrangThaiBan b);
      void XoaTrangThaiBan(ddhl_TrangThaiBan b);

      IEnumerable<ddhl_Ban> LayBan();
      void ThemBan(ddhl_Ban b);
      void XoaBan(ddhl_Ban b);

      IEnumerable<ddhl_Ban_Hang> LayBanHang();
      void ThemBanHang(ddhl_Ban_Hang b);
      void XoaBanHang(ddhl_Ban_Hang b);

      IEnumerable<ddhl_Ban_LoaiGia> LayBanLoaiGia();
      void ThemBanLoaiGia(ddhl_Ban_LoaiGia b);
      void XoaBanLoaiGia(ddhl_Ban_LoaiGia b);

      IEnumerable<ddhl_KhuVuc> LayKhuVuc();
      void ThemKhuVuc(ddhl_KhuVuc b);
      void XoaKhuVuc(ddhl_KhuVuc b);

      IEnumerable<ddhl_DanhMucHang> LayDanhMucHang();
      void ThemDanhMucHang(ddhl_DanhMucHang b);
      void XoaDanhMucHang(ddhl_DanhMucHang b);

      IEnumerable<ddhl_Hang> LayHang();
      void ThemHang(ddhl_Hang b);
      void XoaHang(ddhl_Hang b);

      IEnumerable<ddhl_LoaiGia> LayLoaiGia();
      void ThemLoaiGia(ddhl_LoaiGia b);
      void XoaLoaiGia(ddhl_LoaiGia b);

      IEnumerable<ddhl_Hang_LoaiGia> LayHangLoaiGia();
      void ThemHangLoaiGia(ddhl_Hang_LoaiGia b);
      void XoaHangLoaiGia(ddhl_Hang_LoaiGia b);

      /// <summary>
      /// The signature does not say whether the two DateTime bounds are inclusive.
      /// </summary>
      IEnumerable<TKHang> LayTkHang(DateTime fD, DateTime tD);

      ddhl_HoaDon LayHoaDonTheoId(Guid id);
      /// <summary>
      /// ddhl_HoaDon has no parameterless getter. Overloads are resolved by argument type, and
      /// LayHoaDon(DateTime, int) differs from LayHoaDon(DateTime, DateTime) only in its second
      /// parameter.
      /// </summary>
      IEnumerable<ddhl_HoaDon> LayHoaDon(int dongBo);
      /// <summary>
      /// Two DateTime arguments yield TKHoaDon rows, while adding a Guid yields ddhl_HoaDon
      /// entities instead.
      /// </summary>
      List<TKHoaDon> LayHoaDon(DateTime tn, DateTime dn);
      List<ddhl_HoaDon> LayHoaDon(DateTime tn, DateTime dn, Guid idThanhVien);
      List<ddhl_HoaDon> LayHoaDon(DateTime tn, int dongbo);
      void ThemHoaDon(ddhl_HoaDon b);
      void XoaHoaDon(ddhl_HoaDon b);
      /// <summary>
      /// LayMHD and LayHdMoi both take the idCuaHang Guid, returning an int and a ddhl_HoaDon
      /// respectively.
      /// </summary>
      int LayMHD(Guid idCuaHang);
      ddhl_HoaDon LayHdMoi(Guid idCuaHang);

      IEnumerable<ddhl_HoaDon_Hang> LayHoaDonHang(Guid idHoaDon);
      IEnumerable<ddhl_HoaDon_Hang> LayHoaDonHang();
      void ThemHoaDonHang(ddhl_HoaDon_Hang b);
      void XoaHoaDonHang(ddhl_HoaDon_Hang b);

      IEnumerable<ddhl_CauHinhCuaHang> LayCauHinhCuaHang();
      /// <summary>
      /// The config lookups take an int id, whereas LayThanhVien and LayHoaDonTheoId take a Guid.
      /// </summary>
      ddhl_CauHinhCuaHang LayCauHinhCuaHang(int id);
      void ThemCauHinhCuaHang(ddhl_CauHinhCuaHang b);
      void XoaCauHinhCuaHang(ddhl_CauHinhCuaHang b);

      IEnumerable<ddhl_CuaHang_CauHinhCuaHang> LayCuaHangCauHinhCuaHang();
      void ThemCuaHangCauHinhCuaHang(ddhl_CuaHang_CauHinhCuaHang b);
      void XoaCuaHangCauHinhCuaHang(ddhl_CuaHang_CauHinhCuaHang b);

      IEnumerable<ddhl_ThanhVien> LayThanhVien();
      ddhl_ThanhVien LayThanhVien(Guid id);
      void ThemThanhVien(ddhl_ThanhVien b);
      void XoaThanhVien(ddhl_ThanhVien b);

      IEnumerable<ddhl_CauHinhClient> LayCauHinhClient();
      ddhl_CauHinhClient LayCauHinhClient(int id);
      void ThemCauHinhClient(ddhl_CauHinhClient b);
      void XoaCauHinhClient(ddhl_CauHinhClient b);

      /// <summary>
      /// Outcome comes back as a bool; the contract does not say whether failures may also throw.
      /// </summary>
      bool Luu();
      bool XoaHetDL();
    }
  }
