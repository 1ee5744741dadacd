/*
 * Seeds missing client configuration entries through the shared repository reached as frmMain.Rep.
 * KhoiTao loads the existing entries once and adds each of four defaults only if its Id is absent,
 * then saves. On a first run, when that list was empty and at least one store and one printer
 * exist, it also writes the first store's and first printer's Ids plus a group of entries set to
 * "100", then saves again.
 */
using welmeRen.Common;
using welmeRen.Model;
using System.Linq;

namespace welmeRen.Service
{
    class CauHinhSvc : ICauHinhSvc
    {
        public void KhoiTao()
        {
            // This list is a snapshot taken before any additions, and every later check in the
            // method tests this snapshot rather than re-reading the repository.
            var ch = frmMain.Rep.LayCauHinhClient().ToList();
            // Each of the four checks matches by Id only, so an existing entry keeps its current
            // Value. For example, if only CHCH_FS_LOGO exists, the other three entries are added.
            if (ch == null || !ch.Any() || ch.FirstOrDefault(c => c.Id == Constants.CHCH_FS_LOGO) == null)
            {
                var logo = new ddhl_CauHinhClient { Id = Constants.CHCH_FS_LOGO, Key = "CHCH_FS_LOGO", Value = "100" };

                frmMain.Rep.ThemCauHinhClient(logo);
            }

            if (ch == null || !ch.Any() || ch.FirstOrDefault(c => c.Id == Constants.CHCH_INNHANH) == null)
            {
                var innhanh = new ddhl_CauHinhClient { Id = Constants.CHCH_INNHANH, Key = "CHCH_INNHANH", Value = "" };

                frmMain.Rep.ThemCauHinhClient(innhanh);
            }

            if (ch == null || !ch.Any() || ch.FirstOrDefault(c => c.Id == Constants.CHCH_EMAIL) == null)
            {
                var email = new ddhl_CauHinhClient { Id = Constants.CHCH_EMAIL, Key = "CHCH_UN", Value = "" };

                frmMain.Rep.ThemCauHinhClient(email);
            }

            if (ch == null || !ch.Any() || ch.FirstOrDefault(c => c.Id == Constants.CHCH_PASSWORD) == null)
            {
                var password = new ddhl_CauHinhClient { Id = Constants.CHCH_PASSWORD, Key = "CHCH_PW", Value = "" };

                frmMain.Rep.ThemCauHinhClient(password);
            }

            // This save runs on every call, even when none of the four checks added anything.
            frmMain.Rep.Luu();

            var dsch = frmMain.Rep.LayCuaHang().ToList();

            var dsmayin = frmMain.Rep.LayMayIn().ToList();

            // Because ch predates the additions above, this block runs only if the repository had
            // no client entries at all when KhoiTao started. If there are no stores or no
            // printers, the block is skipped.
            if (!ch.Any() && dsch.Any() && dsmayin.Any())
            {
                // The first store and the first printer returned by the repository become the
                // default selections.
                var idch = new ddhl_CauHinhClient { Id = Constants.CHCL_IDCH, Key = "CHCL_IDCH", Value = dsch.First().Id.ToString() };

                frmMain.Rep.ThemCauHinhClient(idch);

                var mayin = new ddhl_CauHinhClient { Id = Constants.CHCL_MAYIN, Key = "CHCL_MAYIN", Value = dsmayin.First().Id.ToString() };
                frmMain.Rep.ThemCauHinhClient(mayin);

                var cc = new ddhl_CauHinhClient { Id = Constants.CHCH_FS_CC, Key = "CHCH_FS_CC", Value = "100" };
                frmMain.Rep.ThemCauHinhClient(cc);

                var gc = new ddhl_CauHinhClient { Id = Constants.CHCH_FS_GC, Key = "CHCH_FS_GC", Value = "100" };
                frmMain.Rep.ThemCauHinhClient(gc);

                var hd = new ddhl_CauHinhClient { Id = Constants.CHCH_FS_HD, Key = "CHCH_FS_HD", Value = "100" };
                frmMain.Rep.ThemCauHinhClient(hd);

                var tb = new ddhl_CauHinhClient { Id = Constants.CHCH_FS_TB, Key = "CHCH_FS_TB", Value = "100" };
                frmMain.Rep.ThemCauHinhClient(tb);

                var tch = new ddhl_CauHinhClient { Id = Constants.CHCH_FS_TCH, Key = "CHCH_FS_TCH", Value = "100" };
                frmMain.Rep.ThemCauHinhClient(tch);

                var tgbd = new ddhl_CauHinhClient { Id = Constants.CHCH_FS_TGBD, Key = "CHCH_FS_TGBD", Value = "100" };
                frmMain.Rep.ThemCauHinhClient(tgbd);

                var tgkt = new ddhl_CauHinhClient { Id = Constants.CHCH_FS_TGKT, Key = "CHCH_FS_TGKT", Value = "100" };
                frmMain.Rep.ThemCauHinhClient(tgkt);

                // This second save is needed because the entries added in this block come after
                // the earlier save.
                frmMain.Rep.Luu();

            }
        }
    }
}
