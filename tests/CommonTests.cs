using System;
using welmeRen.Common;
using welmeRen.Service;
using Xunit;

namespace welmeRen.Tests
{
    public class CommonTests
    {
        [Fact]
        public void NumberToStringReadsTheAmountInVietnamese()
        {
            // Empty hundreds and tens read "không trăm linh", as in 1005. int.MaxValue is the
            // largest amount checked.
            Assert.Equal("Không đồng", Utils.NumberToString(0));
            Assert.Equal("Mười lăm đồng", Utils.NumberToString(15));
            Assert.Equal("Hai mươi mốt đồng", Utils.NumberToString(21));
            Assert.Equal("Một trăm linh năm đồng", Utils.NumberToString(105));
            Assert.Equal("Một nghìn không trăm linh năm đồng", Utils.NumberToString(1005));
            Assert.Equal("Một trăm hai mươi lăm nghìn đồng", Utils.NumberToString(125000));
            Assert.Equal("Hai triệu không trăm mười nghìn đồng", Utils.NumberToString(2010000));
            Assert.Equal("Hai tỷ một trăm bốn mươi bảy triệu bốn trăm tám mươi ba nghìn sáu trăm bốn mươi bảy đồng", Utils.NumberToString(int.MaxValue));
        }

        /// <summary>
        /// A wrong password or a non-Base64 string must throw rather than return garbled text.
        /// </summary>
        [Fact]
        public void SecureSvcRoundTripsAndRefusesAWrongPassword()
        {
            var svc = new SecureSvc();
            const string text = "{\"Ten\":\"Cà phê sữa đá\"}";
            var cipher = svc.Encrypt(text, "mật khẩu");
            Assert.DoesNotContain("Cà phê", cipher);
            Assert.Equal(text, svc.Decrypt(cipher, "mật khẩu"));
            Assert.Equal(text, svc.Decrypt(svc.Encrypt(text)));
            Assert.ThrowsAny<Exception>(() => svc.Decrypt(cipher, "sai"));
            Assert.ThrowsAny<Exception>(() => svc.Decrypt("không phải base64", "mật khẩu"));
        }
    }
}
