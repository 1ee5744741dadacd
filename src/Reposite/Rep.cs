/*
 * Data access over one LocalEntities context that the class creates itself and shares across all
 * of its methods. Most collections on the context get a getter that returns the collection, an
 * add, a single-item remove and a parameterless remove that empties it. A few queries add
 * filtering, date-range reports and next-number logic for the ddhl_HoaDon set. Changes pile up on
 * the shared context, and Luu then calls SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using welmeRen.Model;

namespace welmeRen.Reposite
{
	internal class Rep : IRep
	{
		/// <summary>
		/// Set once in the constructor and never replaced, so every call on this instance sees the
		/// same context state that Luu saves.
		/// </summary>
		private readonly LocalEntities _ctx;
		public Rep()
		{ _ctx = new LocalEntities(); }

		/// <summary>
		/// These getters hand back the context collection itself, unfiltered, not a snapshot.
		/// </summary>
		public IEnumerable<ddhl_MayIn> LayMayIn() => _ctx.ddhl_MayIn;

		public void ThemMayIn(ddhl_MayIn b) => _ctx.ddhl_MayIn.Add(b);

		public void XoaMayIn(ddhl_MayIn b) => _ctx.ddhl_MayIn.Remove(b);

		public void XoaMayIn() => _ctx.ddhl_MayIn.Clear();

		public IEnumerable<ddhl_CuaHang> LayCuaHang() => _ctx.ddhl_CuaHang;

		public void ThemCuaHang(ddhl_CuaHang b) => _ctx.ddhl_CuaHang.Add(b);

		public void XoaCuaHang(ddhl_CuaHang b) => _ctx.ddhl_CuaHang.Remove(b);

		public void XoaCuaHang() => _ctx.ddhl_CuaHang.Clear();
		public IEnumerable<ddhl_CuaHang_UngDung> LayCuaHangUngDung() => _ctx.ddhl_CuaHang_UngDung;

		public void ThemCuaHangUngDung(ddhl_CuaHang_UngDung e) => _ctx.ddhl_CuaHang_UngDung.Add(e);
		public IEnumerable<ddhl_TrangThaiBan> LayTrangThaiBan() => _ctx.ddhl_TrangThaiBan;

		public void ThemTrangThaiBan(ddhl_TrangThaiBan b) => _ctx.ddhl_TrangThaiBan.Add(b);

		public void XoaTrangThaiBan(ddhl_TrangThaiBan b) => _ctx.ddhl_TrangThaiBan.Remove(b);

		public void XoaTrangThaiBan() => _ctx.ddhl_TrangThaiBan.Clear();

		public IEnumerable<ddhl_Ban> LayBan() => _ctx.ddhl_Ban;

		public void ThemBan(ddhl_Ban b) => _ctx.ddhl_Ban.Add(b);

		public void XoaBan(ddhl_Ban b) => _ctx.ddhl_Ban.Remove(b);

		/// <summary>
		/// The parameterless removes for child sets work through the parents. Here the ddhl_Ban
		/// collection of every ddhl_KhuVuc is emptied rather than the top-level ddhl_Ban set.
		/// XoaBanHang, XoaBanLoaiGia, XoaHang, XoaHangLoaiGia, XoaHoaDonHang and
		/// XoaCuaHangCauHinhCuaHang follow the same pattern.
		/// </summary>
		public void XoaBan() => _ctx.ddhl_KhuVuc.ForEach(e => e.ddhl_Ban.Clear());

		public IEnumerable<ddhl_Ban_Hang> LayBanHang() => _ctx.ddhl_Ban_Hang;

		public void ThemBanHang(ddhl_Ban_Hang b) => _ctx.ddhl_Ban_Hang.Add(b);

		public void XoaBanHang(ddhl_Ban_Hang b) => _ctx.ddhl_Ban_Hang.Remove(b);

		public void XoaBanHang() => _ctx.ddhl_Ban.ForEach(e => e.ddhl_Ban_Hang.Clear());

		public IEnumerable<ddhl_Ban_LoaiGia> LayBanLoaiGia() => _ctx.ddhl_Ban_LoaiGia;

		public void ThemBanLoaiGia(ddhl_Ban_LoaiGia b) => _ctx.ddhl_Ban_LoaiGia.Add(b);

		public void XoaBanLoaiGia(ddhl_Ban_LoaiGia b) => _ctx.ddhl_Ban_LoaiGia.Remove(b);

		public void XoaBanLoaiGia() => _ctx.ddhl_Ban.ForEach(e => e.ddhl_Ban_LoaiGia.Clear());

		public IEnumerable<ddhl_KhuVuc> LayKhuVuc() => _ctx.ddhl_KhuVuc;

		public void ThemKhuVuc(ddhl_KhuVuc b) => _ctx.ddhl_KhuVuc.Add(b);

		public void XoaKhuVuc(ddhl_KhuVuc b) => _ctx.ddhl_KhuVuc.Remove(b);

		public void XoaKhuVuc() => _ctx.ddhl_KhuVuc.Clear();

		/// <summary>
		/// Rows with Xoa set are hidden here and in LayHang. The other getters and the statistics
		/// queries do not apply this filter.
		/// </summary>
		public IEnumerable<ddhl_DanhMucHang> LayDanhMucHang() => _ctx.ddhl_DanhMucHang.Where(c => !c.Xoa);

		public void ThemDanhMucHang(ddhl_DanhMucHang b) => _ctx.ddhl_DanhMucHang.Add(b);

		public void XoaDanhMucHang(ddhl_DanhMucHang b) => _ctx.ddhl_DanhMucHang.Remove(b);

		public void XoaDanhMucHang() => _ctx.ddhl_DanhMucHang.Clear();

		public IEnumerable<ddhl_Hang> LayHang() => _ctx.ddhl_Hang.Where(c => !c.Xoa);

		public void ThemHang(ddhl_Hang b) => _ctx.ddhl_Hang.Add(b);

		public void XoaHang(ddhl_Hang b) => _ctx.ddhl_Hang.Remove(b);

		public void XoaHang() => _ctx.ddhl_DanhMucHang.ForEach(e => e.ddhl_Hang.Clear());

		public IEnumerable<ddhl_LoaiGia> LayLoaiGia() => _ctx.ddhl_LoaiGia;

		public void ThemLoaiGia(ddhl_LoaiGia b) => _ctx.ddhl_LoaiGia.Add(b);

		public void XoaLoaiGia(ddhl_LoaiGia b) => _ctx.ddhl_LoaiGia.Remove(b);

		public void XoaLoaiGia() => _ctx.ddhl_LoaiGia.Clear();

		public IEnumerable<ddhl_Hang_LoaiGia> LayHangLoaiGia() => _ctx.ddhl_Hang_LoaiGia;

		public void ThemHangLoaiGia(ddhl_Hang_LoaiGia b) => _ctx.ddhl_Hang_LoaiGia.Add(b);

		public void XoaHangLoaiGia(ddhl_Hang_LoaiGia b) => _ctx.ddhl_Hang_LoaiGia.Remove(b);

		public void XoaHangLoaiGia() => _ctx.ddhl_Hang.ForEach(e => e.ddhl_Hang_LoaiGia.Clear());

		public ddhl_HoaDon LayHoaDonTheoId(Guid id) => _ctx.ddhl_HoaDon.FirstOrDefault(c => c.Id == id);

		/// <summary>
		/// dongBo == -1 returns every ddhl_HoaDon. Any other value returns only rows whose DongBo
		/// equals it, so 0 yields just DongBo 0 rows.
		/// </summary>
		public IEnumerable<ddhl_HoaDon> LayHoaDon(int dongBo)
		{
			if (dongBo == -1)
				return _ctx.ddhl_HoaDon;
			return _ctx.ddhl_HoaDon.Where(c => c.DongBo == dongBo);
		}

		public List<TKHoaDon> LayHoaDon(DateTime tn, DateTime dn)
		{
			// Both ends of the range on ThoiGianKetThuc are inclusive. Results are grouped per
			// IdThanhVien, and a null TienPhaiThanhToan counts as 0. For example, two invoices for
			// one member with 100 and null give SoHoaDon 2 and TienPhaiThanhToan 100.
			return _ctx.ddhl_HoaDon.Where(e => e.ThoiGianKetThuc >= tn && e.ThoiGianKetThuc <= dn).GroupBy(e => e.IdThanhVien).Select(e => new TKHoaDon
			{
				IdThanhVien = e.Key,
				SoHoaDon = e.Count(),
				TienChuaGiam = e.Sum(p => p.TienChuaGiam),
				TienPhaiThanhToan = e.Sum(p => p.TienPhaiThanhToan ?? 0)
			}).ToList();
		}

		/// <summary>
		/// Builds per-category totals: one zero-total entry per category first, then the item
		/// statistics are folded into them.
		/// </summary>
		private List<TKDanhMucHang> LayTkDmHang(DateTime fD, DateTime tD)
		{
			// The range is converted to UTC before the query. Callers of the public LayTkHang pass
			// their times through unconverted.
			var tkHangList = LayTkHang(fD.ToUniversalTime(), tD.ToUniversalTime()).ToList();
			List<TKDanhMucHang> tkDanhMucHangs = new List<TKDanhMucHang>();
			// Categories come straight from the set in ThuTu order (a null ThuTu is reported as
			// 0). Xoa-flagged categories are included here, unlike LayDanhMucHang.
			foreach (var dmHang in
				_ctx.ddhl_DanhMucHang.OrderBy(e => e.ThuTu))
			{
				tkDanhMucHangs.Add(new TKDanhMucHang
				{
					IdDanhMuc = dmHang.Id,
					Ten = dmHang.Ten,
					ThuTu = dmHang.ThuTu ?? 0,
					TongTien = 0
				});
			}
			foreach (var tkHang in tkHangList)
			{
				// An item whose IdDanhMucHang matches no category entry is dropped from the
				// result.
				var dmHang = tkDanhMucHangs.FirstOrDefault(e => e.IdDanhMuc == tkHang.IdDanhMucHang);
				if (dmHang != null)
				{
					dmHang.SoLuong += tkHang.SoLuong;
					dmHang.TongTien += tkHang.TongTien;
					dmHang.TkHangs.Add(tkHang);
				}
			}
			return tkDanhMucHangs;
		}

		public IEnumerable<TKHang> LayTkHang(DateTime fD, DateTime tD)
		{
			// Only lines with an IdHang whose invoice ended inside the inclusive range are
			// counted. The grouping key includes Ten, so the same item sold under two names yields
			// two rows. ToList runs the grouping before the Select, so the sums are computed in
			// memory. TongTien sums TienDaGiam.
			return _ctx.ddhl_HoaDon_Hang.Where(e => e.IdHang != null && e.ddhl_HoaDon.ThoiGianKetThuc >= fD && e.ddhl_HoaDon.ThoiGianKetThuc <= tD).GroupBy(e => new
			{
				e.Ten,
				IdDanhMucHang = e.ddhl_Hang.ddhl_DanhMucHang.Id,
				e.IdHang
			}).ToList().Select(e => new TKHang
			{
				Ten = e.Key.Ten,
				IdDanhMucHang = e.Key.IdDanhMucHang,
				IdHang = e.Key.IdHang,
				SoLuong = e.Sum(p => p.SoLuong),
				TongTien = e.Sum(p => p.TienDaGiam)
			});
		}

		/// <summary>
		/// Newest first by MHD; both range ends are inclusive.
		/// </summary>
		public List<ddhl_HoaDon> LayHoaDon(DateTime tn, DateTime dn, Guid idThanhVien) => _ctx.ddhl_HoaDon.Where(e => e.ThoiGianKetThuc >= tn && e.ThoiGianKetThuc <= dn && e.IdThanhVien == idThanhVien).OrderByDescending(c => c.MHD).ToList();

		/// <summary>
		/// Strictly before tn, so an invoice ending exactly at tn is excluded.
		/// </summary>
		public List<ddhl_HoaDon> LayHoaDon(DateTime tn, int dongbo) => _ctx.ddhl_HoaDon.Where(e => e.ThoiGianKetThuc < tn && e.DongBo == dongbo).ToList();

		public void ThemHoaDon(ddhl_HoaDon b) => _ctx.ddhl_HoaDon.Add(b);

		public void XoaHoaDon(ddhl_HoaDon b) => _ctx.ddhl_HoaDon.Remove(b);

		public void XoaHoaDon() => _ctx.ddhl_HoaDon.Clear();

		public int LayMHD(Guid idCuaHang)
		{
			// The next number is the shop's highest MHD plus one, or 1 when the shop has no
			// invoices yet. For example, a highest MHD of 41 gives 42.
			var hd = LayHdMoi(idCuaHang);
			return hd == null ? 1 : hd.MHD + 1;
		}

		/// <summary>
		/// Sorts by MHD descending before filtering by shop, so the first match is that shop's
		/// highest MHD.
		/// </summary>
		public ddhl_HoaDon LayHdMoi(Guid idCuaHang) => _ctx.ddhl_HoaDon.OrderByDescending(e => e.MHD).FirstOrDefault(e => e.IdCuaHang == idCuaHang);

		public IEnumerable<ddhl_HoaDon_Hang> LayHoaDonHang(Guid idHoaDon) => _ctx.ddhl_HoaDon_Hang.Where(c => c.IdHoaDon == idHoaDon);
		public IEnumerable<ddhl_HoaDon_Hang> LayHoaDonHang() => _ctx.ddhl_HoaDon_Hang;

		public void ThemHoaDonHang(ddhl_HoaDon_Hang b) => _ctx.ddhl_HoaDon_Hang.Add(b);

		public void XoaHoaDonHang(ddhl_HoaDon_Hang b) => _ctx.ddhl_HoaDon_Hang.Remove(b);

		public void XoaHoaDonHang() => _ctx.ddhl_HoaDon.ForEach(e => e.ddhl_HoaDon_Hang.Clear());

		public IEnumerable<ddhl_CauHinhCuaHang> LayCauHinhCuaHang() => _ctx.ddhl_CauHinhCuaHang;

		public ddhl_CauHinhCuaHang LayCauHinhCuaHang(int id) => _ctx.ddhl_CauHinhCuaHang.FirstOrDefault(c => c.Id == id);

		public void ThemCauHinhCuaHang(ddhl_CauHinhCuaHang b) => _ctx.ddhl_CauHinhCuaHang.Add(b);

		public void XoaCauHinhCuaHang(ddhl_CauHinhCuaHang b) => _ctx.ddhl_CauHinhCuaHang.Remove(b);

		public void XoaCauHinhCuaHang() => _ctx.ddhl_CauHinhCuaHang.Clear();

		public IEnumerable<ddhl_CuaHang_CauHinhCuaHang> LayCuaHangCauHinhCuaHang() => _ctx.ddhl_CuaHang_CauHinhCuaHang;

		public void ThemCuaHangCauHinhCuaHang(ddhl_CuaHang_CauHinhCuaHang b) => _ctx.ddhl_CuaHang_CauHinhCuaHang.Add(b);

		public void XoaCuaHangCauHinhCuaHang(ddhl_CuaHang_CauHinhCuaHang b) => _ctx.ddhl_CuaHang_CauHinhCuaHang.Remove(b);

		public void XoaCuaHangCauHinhCuaHang() => _ctx.ddhl_CuaHang.ForEach(e => e.ddhl_CuaHang_CauHinhCuaHang.Clear());

		public IEnumerable<ddhl_ThanhVien> LayThanhVien() => _ctx.ddhl_ThanhVien;

		public ddhl_ThanhVien LayThanhVien(Guid id) => _ctx.ddhl_ThanhVien.FirstOrDefault(c => c.Id == id);

		public void ThemThanhVien(ddhl_ThanhVien b) => _ctx.ddhl_ThanhVien.Add(b);

		public void XoaThanhVien(ddhl_ThanhVien b) => _ctx.ddhl_ThanhVien.Remove(b);

		public void XoaThanhVien() => _ctx.ddhl_ThanhVien.Clear();
		public IEnumerable<ddhl_CauHinhClient> LayCauHinhClient() => _ctx.ddhl_CauHinhClient;

		public ddhl_CauHinhClient LayCauHinhClient(int id) => _ctx.ddhl_CauHinhClient.FirstOrDefault(c => c.Id == id);

		public void ThemCauHinhClient(ddhl_CauHinhClient b) => _ctx.ddhl_CauHinhClient.Add(b);

		public void XoaCauHinhClient(ddhl_CauHinhClient b) => _ctx.ddhl_CauHinhClient.Remove(b);

		public void XoaCauHinhClient() => _ctx.ddhl_CauHinhClient.Clear();

		/// <summary>
		/// Empties the sets one after another in the listed order and reports the outcome as a bool
		/// instead of throwing.
		/// </summary>
		public bool XoaHetDL()
		{
			try
			{
				// If one Clear throws, the sets already cleared stay cleared and the method
				// returns false.
				_ctx.ddhl_CuaHang_CauHinhCuaHang.Clear();
				_ctx.ddhl_ThanhVien.Clear();
				_ctx.ddhl_MayIn.Clear();
				_ctx.ddhl_Ban_LoaiGia.Clear();
				_ctx.ddhl_Hang_LoaiGia.Clear();
				_ctx.ddhl_LoaiGia.Clear();
				_ctx.ddhl_Ban_Hang.Clear();
				_ctx.ddhl_DanhMucHang.Clear();
				_ctx.ddhl_Hang.Clear();
				_ctx.ddhl_CauHinhCuaHang.Clear();
				_ctx.ddhl_HoaDon_Hang.Clear();
				_ctx.ddhl_HoaDon.Clear();
				_ctx.ddhl_Ban.Clear();
				_ctx.ddhl_CuaHang.Clear();
				_ctx.ddhl_CuaHang_UngDung.Clear();
				_ctx.ddhl_Hang.Clear();
				_ctx.ddhl_KhuVuc.Clear();
				_ctx.ddhl_TrangThaiBan.Clear();
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Any exception from SaveChanges is swallowed and returned as false, so callers must check
		/// the result to know whether anything was persisted.
		/// </summary>
		public bool Luu()
		{
			try
			{
				_ctx.SaveChanges();
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}
	}
}
