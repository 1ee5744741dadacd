/*
 * Builds a printable HTML receipt for a table's invoice, saves it as AppData/print.html under the
 * application's base folder, and opens that file in an external browser. The Load handler first
 * copies print settings from frmMain's client-level and store-level configuration into the static
 * fields at the end of the class. GenBody then turns the invoice and those fields into markup, in
 * a Vietnamese layout or a shorter English one. The static fields are shared by every instance, so
 * a setting that is missing on a later load keeps its earlier value.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using welmeRen.Model;
using welmeRen.Common;

namespace welmeRen
{
    public partial class frmInHoaDon : Form
    {
        /// <summary>
        /// The table whose invoice is printed; GenBody only uses it to look up the invoice when no
        /// invoice was passed in.
        /// </summary>
        private readonly ddhl_Ban _ban;
        /// <summary>
        /// The invoice to print, when known; it takes precedence over the lookup through _ban.
        /// </summary>
        private readonly ddhl_HoaDon _hoadon;

        /// <summary>
        /// Both arguments are only stored here; nothing is read from them until the Load handler
        /// calls GenBody.
        /// </summary>
        public frmInHoaDon(ddhl_Ban ban, ddhl_HoaDon hoadon)
        {
            _ban = ban;
            _hoadon = hoadon;
            InitializeComponent();
        }

        /// <summary>
        /// The form does not render the receipt itself: Load builds the HTML, writes it to disk,
        /// starts a browser on it and closes the form in every branch.
        /// </summary>
        private void frmIn_Load(object sender, EventArgs evt)
        {
            // With no current store, the settings step is skipped and the static fields keep their
            // defaults or the values from an earlier load.
            if (frmMain.CuaHang != null)
            {
                // Store-level settings are matched by IdCauHinhCuaHang against the IN_* constants
                // below; client-level settings come from LayCauHinhClient instead.
                List<ddhl_CuaHang_CauHinhCuaHang> cauHinhCuaHang = frmMain.CuaHang.ddhl_CuaHang_CauHinhCuaHang.ToList();
                ddhl_CauHinhClient ch = frmMain.Rep.LayCauHinhClient(Constants.CHCH_FS_LOGO);

                if (ch != null)
                {
                    // LOGOSIZE is a percentage of a 60px logo height and is parsed as an integer
                    // in GenBody.
                    LOGOSIZE = ch.Value;
                }

                ch = frmMain.Rep.LayCauHinhClient(Constants.CHCH_ISLOGO);

                if (ch != null)
                {
                    // Any non-blank value turns the logo on; GenBody does not look at its content.
                    INLOGO = ch.Value;
                }

                ddhl_CauHinhClient chlanguage = frmMain.Rep.LayCauHinhClient(Constants.CHCH_BILL_LANG);

                if (chlanguage != null)
                {
                    // "vi" selects the Vietnamese layout; GenBody treats any other value as
                    // English.
                    BillLang = chlanguage.Value;
                }

                ddhl_CauHinhClient chcl = frmMain.Rep.LayCauHinhClient(Constants.CHCL_MAYIN);

                if (chcl != null)
                {
                    // The client setting holds a printer id as text; it is parsed and matched
                    // against the list from LayMayIn.
                    ddhl_MayIn printer = frmMain.Rep.LayMayIn().FirstOrDefault(e => e.Id == int.Parse(chcl.Value));

                    if (printer != null)
                    {
                        // The receipt width in millimetres comes from the chosen printer; without
                        // a match it stays at the default of 110.
                        ChieuRong = printer.ChieuRong;
                    }
                }

                ddhl_CuaHang_CauHinhCuaHang fs = cauHinhCuaHang.FirstOrDefault(e => e.IdCauHinhCuaHang == Constants.IN_FONTSIZE);

                if (fs != null)
                {
                    // Parsed as an integer and stored in a float field; it is emitted as a CSS
                    // font-size percentage.
                    FS = int.Parse(fs.GiaTri);
                }

                ddhl_CuaHang_CauHinhCuaHang tencuahang = cauHinhCuaHang.FirstOrDefault(e => e.IdCauHinhCuaHang == Constants.IN_TENCUAHANG);

                if (tencuahang != null)
                {
                    TenCuaHang = tencuahang.GiaTri;
                }

                // Unlike the settings above, the address, phone and website are always overwritten
                // from the store record.
                DiaChi = frmMain.CuaHang.DiaChi;
                DienThoai = frmMain.CuaHang.DienThoai;
                Website = frmMain.CuaHang.Website;

                ddhl_CuaHang_CauHinhCuaHang tgbd = cauHinhCuaHang.FirstOrDefault(e => e.IdCauHinhCuaHang == Constants.IN_THOIGIANBATDAU);

                if (tgbd != null)
                {
                    // Only whether TGBD is non-empty matters: it turns on the start/end time row
                    // in the Vietnamese layout.
                    TGBD = tgbd.GiaTri;
                }

                ddhl_CuaHang_CauHinhCuaHang tgkt = cauHinhCuaHang.FirstOrDefault(e => e.IdCauHinhCuaHang == Constants.IN_THOIGIANKETTHUC);

                if (tgkt != null)
                {
                    TGKT = tgkt.GiaTri;
                }

                ddhl_CuaHang_CauHinhCuaHang ghichu = cauHinhCuaHang.FirstOrDefault(e => e.IdCauHinhCuaHang == Constants.IN_GHICHU);

                if (ghichu != null)
                {
                    // Like TGBD, this acts as a switch; the note text printed comes from the
                    // invoice itself.
                    GhiChu = ghichu.GiaTri;
                }

                ddhl_CuaHang_CauHinhCuaHang tbhd = cauHinhCuaHang.FirstOrDefault(e => e.IdCauHinhCuaHang == Constants.IN_THONGBAOCUOI);

                if (tbhd != null)
                {
                    TBHD = tbhd.GiaTri;
                }

                ddhl_CuaHang_CauHinhCuaHang chd = cauHinhCuaHang.FirstOrDefault(e => e.IdCauHinhCuaHang == Constants.IN_CAUCHAOCUOI);

                if (chd != null)
                {
                    CHD = chd.GiaTri;
                }

            }


            // The page is assembled in one string and then written to disk, so the browser opens a
            // complete file.
            StringBuilder sb = new StringBuilder();
            sb.Append("<!DOCTYPE html>");
            sb.Append("<html>");
            sb.Append("<head><meta http-equiv=\"Content-Type\" content=\"text/html;charset=UTF-8\">");
            // The stylesheet is referenced by an absolute path: backslashes become forward slashes
            // and spaces become %20 so the path works inside an href.
            sb.Append("<link href=\"" + AppDomain.CurrentDomain.BaseDirectory.Replace("\\", "/").Replace(" ", "%20") + "AppData/style.css\" rel=\"stylesheet\" type=\"text/css\"/>");
            sb.Append("</head>");
            sb.Append("<body><center>");
            sb.Append(GenBody(BillLang));
            sb.Append("</center></body>");
            // The src is relative, so it resolves against the AppData folder that print.html is
            // written to.
            sb.Append("<script src=jquery-1.9.1.min.js></script>");

            // Quick print: a non-blank setting adds a script that prints as soon as the page is
            // ready and closes it 100 ms later.
            if (frmMain._chINNHANH.Value.Trim() != "")
            {
                sb.Append("<script type=\"text/javascript\"> $(document).ready(function() {window.print(); setTimeout('self.close() ', 100); }); </script>");
            }

            sb.Append("</html>");


            // The same file name is used on every print, so each receipt overwrites the previous
            // one.
            string _file = AppDomain.CurrentDomain.BaseDirectory.Replace("\\", "/") + "AppData/print.html";

            using (FileStream fs = File.Create(_file, 1024))
            {
                // Encodes the page as UTF-8 to match the meta charset; the second flag makes
                // invalid surrogate characters throw instead of being replaced.
                Byte[] Data = new UTF8Encoding(true, true).GetBytes(sb.ToString());
                fs.Write(Data, 0, Data.Length);
            }

            using (StreamReader sr = File.OpenText(_file))
            {
                string line = "";

                while ((line = sr.ReadLine()) != null)
                {
                    Console.WriteLine(line);
                }
            }

            try
            {
                System.Diagnostics.Process.Start("Chrome.exe", new Uri(_file).AbsoluteUri);
                Close();
            }
            catch (Exception)
            {
                // Any failure to start the browser lands here; only a Yes answer opens the
                // download page, and the form closes whatever the answer is.
                if (MessageBox.Show("Bạn phải cài trình duyệt Chrome thì mới in được hóa đơn", "Thông báo", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    System.Diagnostics.Process.Start("http://www.google.com/intl/vi/chrome/browser/");
                }

                Close();
            }
        }

        private void webHoaDon_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (frmMain._chINNHANH.Value.Trim() != "")
            {
                webHoaDon.Print();
                this.Close();
            }
        }

        /// <summary>
        /// Returns the receipt body, or an empty string when no invoice can be found, so the page
        /// then holds only the header and scripts.
        /// </summary>
        private string GenBody(string lang = "vi")
        {
            // Running row number for the Vietnamese item table; the English layout shows quantity
            // in that column instead.
            int x = 1;

            ddhl_HoaDon hd = _hoadon ?? _ban.ddhl_HoaDon.FirstOrDefault(e => e.Id == _ban.IdHoaDon);

            if (hd == null)
            {
                return string.Empty;
            }

            // Integer arithmetic: LOGOSIZE "150" gives 60 * 150 / 100 = 90px, and "33" gives 1980
            // / 100 = 19px, with the remainder dropped.
            string logo = "<img style=\"height: " + (60 * int.Parse(LOGOSIZE) / 100) + "px\" src=\"cflogo.jpg\"/>";
            string html = "<div id=\"content\" style=\"width:" + ChieuRong + "mm; font-size: " + FS.ToString() + "%\">" +
                (INLOGO != null && INLOGO.Trim() != "" ? "<div id=\"logo\">" + logo + "</div>" : "") + "<div id=\"shop-info\"><table>";

            // Each store line appears only when it is non-empty, and all text passes through Html
            // so markup characters are escaped.
            if (!string.IsNullOrEmpty(TenCuaHang))
            {
                html += "<tr><td align=\"center\" class=\"bold\" colspan=\"4\">" + Html(TenCuaHang) + "</td></tr>";
            }

            if (!string.IsNullOrEmpty(Website))
            {
                html += "<tr><td align=\"center\" class=\"bold\" colspan=\"4\">" + Html(Website) + "</td></tr>";
            }

            if (!string.IsNullOrEmpty(DiaChi))
            {
                html += "<tr><td align=\"center\" class=\"bold\" colspan=\"4\">" + Html(DiaChi) + "</td></tr>";
            }

            if (!string.IsNullOrEmpty(DienThoai))
            {
                html += "<tr><td align=\"center\" class=\"bold\" colspan=\"4\">" + Html(DienThoai) + "</td></tr>";
            }

            if (lang == "vi")
            {
                html += "<tr><td></td><td></td><td></td><td></td></tr><tr><td class=\"left\">Bàn: </td><td class=\"bold left\">" + Html(hd.TenBan) + "</td><td class=\"left\">MHĐ: </td><td class=\"bold left\" >" + "HD-" + Html(hd.MHD) + "</td></tr>";
            }
            else
            {
                // The English header puts table and bill number on one row and always prints the
                // end time in month-first order.
                html += "<tr><td></td><td></td><td></td><td></td></tr><tr><td colspan=\"2\" class=\"left\">TABLE #" + Html(hd.TenBan) + "</td><td colspan=\"2\" class=\"left\">BILL #" + Html(hd.MHD) + "</td></tr><td class=\"left\">Date & time: </td><td class=\"left\" >" + hd.ThoiGianKetThuc.ToLocalTime().ToString("MM/dd/yyyy HH:mm") + "</td></tr>";
            }

            if (!string.IsNullOrEmpty(TGBD) && lang == "vi")
            {
                html += "<tr><td class=\"left\">Bắt đầu: </td><td class=\"bold left\" >" + hd.ThoiGianBatDau.ToLocalTime().ToString("dd/MM/yyyy HH:mm") + "</td><td class=\"left\">Kết thúc: </td><td class=\"bold left\">" + hd.ThoiGianKetThuc.ToLocalTime().ToString("dd/MM/yyyy HH:mm") + "</td></tr>";
            }

            if (lang == "vi")
            {
                html += "<tr><td colspan=\"4\" class=\"left\">Người lập: <b>" + Html(hd.TenThanhVien) + "</b></td></tr>";
            }

            // This row needs both the store switch and a note on the invoice; a null invoice note
            // passes the != "" test and prints an empty cell.
            if (!string.IsNullOrEmpty(GhiChu) && hd.GhiChu != "" && lang == "vi")
            {
                html += "<tr colspan=\"4\"><td>Ghi chú: </td><td class=\"bold\">" + Html(hd.GhiChu) + "</td></tr>";
            }

            if (lang == "vi")
            {
                html += "<tr><td colspan=\"4\"></td></tr><tr><td colspan=\"4\"><div id=\"bill-detail\"><table><thead><tr><th>STT</th><th>Tên</th><th>SL</th><th>Đơn giá</th><th>Thành tiền</th></tr></thead><tbody>";
            }
            else
            {
                html += "<tr><td colspan=\"4\"></td></tr><tr><td colspan=\"4\"><div id=\"bill-detail\"><table><tbody>";
            }

            // The Vietnamese layout prints number, name, quantity, unit price and pre-discount
            // amount; the English one prints quantity, name and amount.
            foreach (ddhl_HoaDon_Hang item in hd.ddhl_HoaDon_Hang)
            {
                if (lang == "vi")
                {
                    html += "<tr><td class=\"center\">" + (x++) + "</td><td class=\"left\">" + Html(item.Ten) + "</td><td class=\"center number\">" + item.SoLuong
                        + "</td><td class=\"right currency\">" + item.Gia.ToString("N0") + "</td><td class=\"right currency\">" + item.TienChuaGiam.ToString("N0") + "</td></tr>";
                }
                else
                {
                    html += "<tr><td class=\"center\">" + item.SoLuong
                        + "</td><td colspan=\"3\" class=\"left\">" + Html(item.Ten) + "</td><td class=\"right currency\">" + item.TienChuaGiam.ToString("N0") + "</td></tr>";
                }
            }

            html += "</tbody>";

            // Only the exact value "en" gets the "Subtotal" label; any other non-"vi" value gets
            // the English rows elsewhere but "Tổng tiền" here.
            html = lang == "en" ? html + "<tfoot><tr><th class=\"right\" colspan=\"4\">Subtotal </th><th class=\"right bold currency\">" + hd.TienChuaGiam.ToString("N0") + "</th></tr>" :
                html + "<tfoot><tr><th class=\"right\" colspan=\"4\">Tổng tiền</th><th class=\"right bold currency\">"
                + hd.TienChuaGiam.ToString("N0") + "</th></tr>";


            // Lifted comparisons on a nullable payable amount are false when it is null, so
            // neither adjustment row appears. Example: 120,000 before discount and 100,000 payable
            // prints a 20,000 discount row.
            if (hd.TienChuaGiam > hd.TienPhaiThanhToan)
            {
                if (lang == "vi")
                {
                    html += "<tr><th class=\"right\" colspan=\"4\">Giảm </th><th class=\"right bold currency\">" + (hd.TienChuaGiam - hd.TienPhaiThanhToan.Value).ToString("N0") + "</th></tr>";
                }else
                {
                    html += "<tr><th class=\"right\" colspan=\"4\">Discount </th><th class=\"right bold currency\">" + (hd.TienChuaGiam - hd.TienPhaiThanhToan.Value).ToString("N0") + "</th></tr>";
                }
               
            }
            else if (hd.TienChuaGiam < hd.TienPhaiThanhToan)
            {

                if (lang == "vi")
                {
                    html += "<tr><th class=\"right\" colspan=\"4\">Tăng </th><th class=\"right bold currency\">" + (hd.TienPhaiThanhToan.Value - hd.TienChuaGiam).ToString("N0") + "</th></tr>";
                }
                else
                {
                    html += "<tr><th class=\"right\" colspan=\"4\">Increase </th><th class=\"right bold currency\">" + (hd.TienPhaiThanhToan.Value - hd.TienChuaGiam).ToString("N0") + "</th></tr>";
                }
                
            }

            // The payable total row is written only when an amount is set.
            if (hd.TienPhaiThanhToan != null)
            {
                if (lang == "vi")
                {
                    html += "<tr><th class=\"right\" colspan=\"4\">Phải thanh toán </th><th class=\"right bold currency\">" + hd.TienPhaiThanhToan.Value.ToString("N0") + "</th></tr></tfoot></table>";
                }
                else
                {
                    html += "<tr><th class=\"right\" colspan=\"4\">TOTAL </th><th class=\"right bold currency\">" + hd.TienPhaiThanhToan.Value.ToString("N0") + "</th></tr></tfoot></table>";
                }
            }

            if (hd.TienPhaiThanhToan != null && lang == "vi")
            {
                // Adds the payable amount written out in words, from Utils.NumberToString, in the
                // Vietnamese layout only.
                html += "<p  align=\"center\" class=\"italic\">(Bằng chữ: " + Utils.NumberToString(hd.TienPhaiThanhToan.Value) + ")</p>";
            }

            if (lang == "vi")
            {
                // The nonprint block holds a manual print button; its hiding on paper depends on
                // style.css.
                html += "<p class=\"justify\">" + Html(TBHD) + "</p><p class=\"center bold\">" + Html(CHD) + "</p>"
                    + "<p class=\"center\" style=\"color:#888; font-size:10px\">shop-billing.example</p></div></td></tr/></table>"
                    + "<div class=\"nonprint\"><input id=\"print\" type=\"button\" value=\"In hóa đơn\" onclick=\"window.print()\"/></div></div>";
            }
            else
            {
                // The English footer uses fixed closing text and skips the configurable notice and
                // greeting.
                html += "<p class=\"center\">THANK YOU & SEE YOU AGAIN</p>"
                    + "<p class=\"center\" style=\"color:#888; font-size:10px\">shop-billing.example</p></div></td></tr/></table>"
                    + "<div class=\"nonprint\"><input id=\"print\" type=\"button\" value=\"In hóa đơn\" onclick=\"window.print()\"/></div></div>";
            }

            return html;
        }

        /// <summary>
        /// Convert.ToString turns null into an empty string, and HtmlEncode escapes characters such
        /// as &lt;, &gt; and &amp; so that names and notes are shown as text, not markup.
        /// </summary>
        private static string Html(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }

        /// <summary>
        /// Defaults used until the Load handler finds matching settings; they are static, so every
        /// instance of the form reads and writes the same values.
        /// </summary>
        public static int ChieuRong = 110;
        public static float FS = 100;
        public static string TenCuaHang = "";
        public static string DiaChi = "";
        public static string DienThoai = "";
        public static string Website = "";
        public static string TGBD = "";
        public static string TGKT = "";
        public static string GhiChu = "";
        public static string TBHD = "";
        public static string CHD = "";
        public static string LOGOSIZE = "100";
        public static string INLOGO = "";
        public static string BillLang = "vi";
    }
}
