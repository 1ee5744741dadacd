namespace welmeRen.Common
{
    /// <summary>
    /// Each value is matched against the Id column of the table named above its group, as in
    /// LayCauHinhClient(int), so the numbers must keep matching the stored rows. The groups reuse 1
    /// to 7, so a value only has meaning for its own table.
    /// </summary>
    public static class Constants
    {
        // ddhl_CauHinhClient.Id: cau hinh cua may ban hang
        public const int CHCH_FS_LOGO = 1;
        public const int CHCH_INNHANH = 2;
        public const int CHCH_EMAIL = 3;
        public const int CHCH_PASSWORD = 4;
        public const int CHCL_IDCH = 5;
        public const int CHCL_MAYIN = 6;
        public const int CHCH_FS_CC = 7;
        public const int CHCH_FS_GC = 8;
        public const int CHCH_FS_HD = 9;
        public const int CHCH_FS_TB = 10;
        public const int CHCH_FS_TCH = 11;
        public const int CHCH_FS_TGBD = 12;
        public const int CHCH_FS_TGKT = 13;
        public const int CHCH_ISLOGO = 14;
        public const int CHCH_BILL_LANG = 15;
        public const int CHCH_DOUBLECLICK = 16;
        public const int CHCH_DOLONBAN = 17;

        // ddhl_CauHinhCuaHang.Id: cau hinh in hoa don cua cua hang
        public const int IN_FONTSIZE = 1;
        public const int IN_TENCUAHANG = 2;
        public const int IN_THOIGIANBATDAU = 3;
        public const int IN_THOIGIANKETTHUC = 4;
        public const int IN_GHICHU = 5;
        public const int IN_THONGBAOCUOI = 6;
        public const int IN_CAUCHAOCUOI = 7;

        // ddhl_TrangThaiBan.Id: rong, co khach, da thanh toan
        public const int TTB_R = 1;
        public const int TTB_CK = 2;
        public const int TTB_DTT = 3;
    }
}
