/*
 * Startup form: creates the repository, runs table and config setup, then reads the fast-print
 * setting and loads the shop named by the client config and its member. All of these go into
 * static fields that frmBanHang reads. Its buttons open the sales and config screens as modal
 * dialogs.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using welmeRen.Common;
using welmeRen.Model;
using welmeRen.Reposite;
using welmeRen.Service;

namespace welmeRen
{
    public partial class frmMain : Form
    {
        public static IRep Rep;
        public static ddhl_CuaHang CuaHang;
        // Nhan vien thu ngan: chua co dang nhap, la thanh vien cua cua hang
        public static ddhl_ThanhVien ThanhVien;
        public static ddhl_CauHinhClient _chINNHANH;

        public frmMain()
        {
            InitializeComponent();
            KhoiTao();
        }

        public void KhoiTao()
        {
            Rep = new Rep();
            // Both setup calls run before any config value is read.
            new TableService(LocalEntities._Entities).InitTable();
            new CauHinhSvc().KhoiTao();
            _chINNHANH = Rep.LayCauHinhClient(Constants.CHCH_INNHANH);

            var idCuaHang = Rep.LayCauHinhClient(Constants.CHCL_IDCH);
            // With a missing or empty id, CuaHang stays null and the label is blank; Guid.Parse
            // throws on a value that is not a Guid.
            if (idCuaHang != null && !string.IsNullOrEmpty(idCuaHang.Value))
            {
                CuaHang = Rep.LayCuaHang().FirstOrDefault(e => e.Id == Guid.Parse(idCuaHang.Value));
            }
            if (CuaHang != null && CuaHang.IdThanhVien.HasValue)
            {
                ThanhVien = Rep.LayThanhVien(CuaHang.IdThanhVien.Value);
            }
            HienThiCuaHang();
        }

        private void HienThiCuaHang()
        {
            lbCuaHang.Text = CuaHang == null ? "" : CuaHang.Ten;
        }

        private void btBanHang_Click(object sender, EventArgs e)
        {
            // The using block disposes the modal form once it closes.
            using (var frm = new frmBanHang())
            {
                frm.ShowDialog();
            }
        }

        private void btCauHinh_Click(object sender, EventArgs e)
        {
            using (var frm = new frmCauHinh())
            {
                frm.ShowDialog();
            }
            // Redisplays the shop name once the config dialog has closed.
            HienThiCuaHang();
        }
    }
}
