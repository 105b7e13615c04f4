/*
 * Checks that loading a claim removes control and surrogate-pair characters from any table cell,
 * reporting all of them in a single warning box, and that a table holding a raw control character
 * gives an error box instead.
 */
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace Doc_XML_4750.Tests
{
    [TestFixture]
    public class InvalidCharacterTests : FormTest
    {
        [Test]
        public void NapXml_StripsForbiddenCharactersInEveryColumn()
        {
            Load(Write("claim.xml", Claim(true, "XML1",
                "<TONG_HOP><MA_LK>LK01</MA_LK><STT>1</STT><HO_TEN>A&#x1;B</HO_TEN><MA_CSKCB>79001</MA_CSKCB><DU_PHONG>x\U0001F600</DU_PHONG></TONG_HOP>")));
            string warning = Boxes.Single();
            StringAssert.StartsWith("Cảnh báo : STT: 1 - Phát hiện ký tự không hợp lệ ơ cột HO_TEN: \\u0001", warning);
            StringAssert.Contains("STT: 1 - Phát hiện ký tự không hợp lệ ơ cột DU_PHONG: \\uD83D", warning);
            Assert.AreEqual("AB|x", Cell(0, "HO_TEN") + "|" + Cell(0, "DU_PHONG"));
            Assert.AreEqual(",1,1", Find<Label>("label10").Text);

            Boxes.Clear();
            // Here U+0001 is written as a raw character rather than a character reference, and the
            // first box is an error, not the strip warning.
            Load(Write("raw.xml", Claim(true, "XML1", "<TONG_HOP><MA_LK>LK\u0001</MA_LK></TONG_HOP>")));
            StringAssert.StartsWith("Mã lỗi E40613053: err = 3", Boxes[0]);
        }
    }
}
