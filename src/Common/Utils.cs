using System.Collections.Generic;

namespace welmeRen.Common
{
    public static class Utils
    {
        private static readonly string[] ChuSo = { "không", "một", "hai", "ba", "bốn", "năm", "sáu", "bảy", "tám", "chín" };
        private static readonly string[] DonVi = { "", " nghìn", " triệu", " tỷ" };
        private static readonly int[] Nhom = { 1, 1000, 1000000, 1000000000 };

        // So tien bang chu: 1005 -> "Một nghìn không trăm linh năm đồng"
        public static string NumberToString(int number)
        {
            var chu = new List<string>();
            // Walks three-digit groups from billions down and skips zero groups. For example,
            // 2000500 reads "hai triệu" and then "năm trăm".
            for (int i = Nhom.Length - 1; i >= 0; i--)
            {
                int baSo = number / Nhom[i] % 1000;
                if (baSo > 0)
                {
                    // Groups after the first always read their hundreds digit, even when it is
                    // zero. For example, 1005 gives "một nghìn" and then "không trăm linh năm".
                    chu.Add(DocBaSo(baSo, chu.Count > 0) + DonVi[i]);
                }
            }
            // Zero, or any negative input, leaves no group and reads as "không đồng".
            string s = (chu.Count == 0 ? ChuSo[0] : string.Join(" ", chu)) + " đồng";
            return char.ToUpper(s[0]) + s.Substring(1);
        }

        private static string DocBaSo(int baSo, bool docDu)
        {
            int tram = baSo / 100, chuc = baSo / 10 % 10, donVi = baSo % 10;
            var chu = new List<string>();
            if (docDu || tram > 0)
            {
                chu.Add(ChuSo[tram] + " trăm");
            }
            if (chuc == 0)
            {
                if (donVi > 0)
                {
                    chu.Add(chu.Count > 0 ? "linh " + ChuSo[donVi] : ChuSo[donVi]);
                }
                return string.Join(" ", chu);
            }
            chu.Add(chuc == 1 ? "mười" : ChuSo[chuc] + " mươi");
            // 15 reads "mười lăm". "mốt" replaces "một" only from 21 up, so 11 stays "mười một".
            if (donVi == 5)
            {
                chu.Add("lăm");
            }
            else if (donVi == 1 && chuc > 1)
            {
                chu.Add("mốt");
            }
            else if (donVi > 0)
            {
                chu.Add(ChuSo[donVi]);
            }
            return string.Join(" ", chu);
        }
    }
}
