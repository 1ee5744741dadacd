/*
 * Drives the program's forms end to end on the shipped sample store. The tests cover what Start
 * loads, how a first run fills in client settings, and whether the settings form saves its choices
 * and shows them again. They also check that paying and printing a table writes a bill page and
 * hands it to a browser. The print path is checked by placing a fake browser first on PATH,
 * reading the URI it was given, and then reading the page the form wrote.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using welmeRen.Common;
using welmeRen.Reposite;
using Xunit;

namespace welmeRen.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartLoadsTheShippedStore()
        {
            using (Store.Start())
            {
                Assert.Equal("Café Sen", frmMain.CuaHang.Ten);
                Assert.Equal("Nguyễn Thị Lan", frmMain.ThanhVien.TenHienThi);
                Assert.Equal("", frmMain._chINNHANH.Value);
                // The three table states, compared after sorting by id.
                Assert.Equal(new[] { Constants.TTB_R, Constants.TTB_CK, Constants.TTB_DTT }, frmMain.Rep.LayTrangThaiBan().Select(e => e.Id).OrderBy(e => e));
                Assert.All(new[] { Constants.CHCH_FS_LOGO, Constants.CHCH_EMAIL, Constants.CHCH_PASSWORD }, id => Assert.NotNull(frmMain.Rep.LayCauHinhClient(id)));

                // a first start with no client settings picks the first store and printer
                ((Rep)frmMain.Rep).XoaCauHinhClient();
                frmMain.Rep.Luu();
                Assert.Empty(new Rep().LayCauHinhClient());
                using (new frmMain())
                {
                    Assert.Equal(frmMain.Rep.LayCuaHang().First().Id.ToString(), frmMain.Rep.LayCauHinhClient(Constants.CHCL_IDCH).Value);
                    Assert.Equal(frmMain.Rep.LayMayIn().First().Id.ToString(), frmMain.Rep.LayCauHinhClient(Constants.CHCL_MAYIN).Value);
                    Assert.Equal("100", frmMain.Rep.LayCauHinhClient(Constants.CHCH_FS_TGKT).Value);
                }
            }
        }

        [Fact]
        public void SettingsSavedAreReadBack()
        {
            using (Store.Start())
            {
                using (var frm = new frmCauHinh())
                {
                    Assert.True(Store.Find<RadioButton>(frm, "rdbTiengViet").Checked);
                    Store.Find<RadioButton>(frm, "rdbTiengAnh").Checked = true;
                    Store.Find<TrackBar>(frm, "tbDoLonBan").Value = 3;
                    // Saving ends with a modal message box, which AnswerMessageBox closes so that
                    // the click returns.
                    Store.AnswerMessageBox(() => Store.Click(Store.Find<Button>(frm, "btLuu")));
                }
                // A fresh Rep proves the choices reached the file, including the current store id.
                var rep = new Rep();
                Assert.Equal("en", rep.LayCauHinhClient(Constants.CHCH_BILL_LANG).Value);
                Assert.Equal("3", rep.LayCauHinhClient(Constants.CHCH_DOLONBAN).Value);
                Assert.Equal(frmMain.CuaHang.Id.ToString(), rep.LayCauHinhClient(Constants.CHCL_IDCH).Value);
                // Reopening the form must show the saved language and size.
                using (var frm = new frmCauHinh())
                {
                    Assert.True(Store.Find<RadioButton>(frm, "rdbTiengAnh").Checked);
                    Assert.Equal(3, Store.Find<TrackBar>(frm, "tbDoLonBan").Value);
                }
            }
        }

        [Fact]
        public void BillPageHoldsThePaidTable()
        {
            using (Store.Start())
            using (var frm = Store.BanHang())
            {
                var ban = Store.Ban(frm, "Bàn 1");
                Store.Click(ban);
                Store.Menu(frm, "Cà phê", "Cà phê đen");
                Store.Menu(frm, "Cà phê", "Cà phê sữa");
                // btTT pays the table, and its bill is printed next.
                Store.Click(Store.Find<Button>(ban, "btTT"));

                var handed = Browser();
                var page = Print(ban);
                // The fake browser runs as its own process, so its note may lag. The loop polls up
                // to 50 × 100 ms, five seconds in all.
                for (var i = 0; i < 50 && !File.Exists(handed); i++) System.Threading.Thread.Sleep(100);
                Assert.Equal(PrintFile, new Uri(File.ReadAllText(handed).Trim()).LocalPath);
                Assert.Contains(">Bàn 1<", page);
                Assert.Contains(">HD-1<", page);
                Assert.Contains(">Cà phê đen<", page);
                Assert.Contains(">Cà phê sữa<", page);
                // Cà phê đen at 20000 plus Cà phê sữa at 25000 gives 45000. The 10% off Cà phê
                // sữa, 2500, leaves 42500. Both are formatted with N0 to match the page.
                Assert.Contains("Tổng tiền</th><th class=\"right bold currency\">" + 45000.ToString("N0"), page);
                Assert.Contains("Phải thanh toán </th><th class=\"right bold currency\">" + 42500.ToString("N0"), page);
                Assert.Contains("(Bằng chữ: Bốn mươi hai nghìn năm trăm đồng)", page);

                // Changing the setting in memory is enough for the next print to use English.
                frmMain.Rep.LayCauHinhClient(Constants.CHCH_BILL_LANG).Value = "en";
                page = Print(ban);
                Assert.Contains("TABLE #Bàn 1", page);
                Assert.Contains("BILL #1", page);
                Assert.Contains("Subtotal", page);
                Assert.Contains("TOTAL </th><th class=\"right bold currency\">" + 42500.ToString("N0"), page);
                // The English bill has no amount in words.
                Assert.DoesNotContain("Bằng chữ", page);
            }
        }

        // a browser first on PATH that notes the page it is handed
        private static string Browser()
        {
            // The executable here is a shell script, so the test needs a host that runs scripts
            // with a shebang line and has chmod.
            var dir = Path.Combine(Path.GetTempPath(), "welmeRen.browser");
            var chrome = Path.Combine(dir, "Chrome.exe");
            Directory.CreateDirectory(dir);
            // Removed first so that a note from an earlier run cannot end the wait early.
            File.Delete(chrome + ".arg");
            File.WriteAllText(chrome, "#!/bin/sh\necho \"$1\" > \"$0.arg\"\n");
            System.Diagnostics.Process.Start("chmod", "+x " + chrome).WaitForExit();
            // Prepended so that this folder is searched before any real browser.
            Environment.SetEnvironmentVariable("PATH", dir + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            return chrome + ".arg";
        }

        // where frmInHoaDon writes the page (the test host's base folder has no trailing slash)
        private static readonly string PrintFile = AppDomain.CurrentDomain.BaseDirectory.Replace("\\", "/") + "AppData/print.html";

        private static string Print(Component.TableItem ban)
        {
            // The folder must exist before the form writes into it.
            Directory.CreateDirectory(Path.GetDirectoryName(PrintFile));
            Store.Click(Store.Find<Button>(ban, "btIn"));
            // Decoded so the assertions can look for plain text with accented letters.
            return WebUtility.HtmlDecode(File.ReadAllText(PrintFile));
        }
    }
}
