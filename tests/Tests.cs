/*
 * Uses xUnit to check two things: a prescription writes its four fields as JSON with a timestamp
 * that ignores culture, and the QR writer saves a picture of the requested size that ZXing decodes
 * to the same text at level M, while rejecting bad input.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using Xunit;
using ZXing;

namespace DLL_Barcode.Tests
{
    public class PrescriptionMajorTests
    {
        /// <summary>
        /// A fixed local time with milliseconds, so the expected text can be written exactly; only
        /// the UTC offset depends on the machine.
        /// </summary>
        static readonly DateTime Time = new DateTime(2016, 2, 3, 10, 43, 39, 921);

        [Fact]
        public void ToStringWritesTheFourKeysWithTheirValues()
        {
            var prescription = new PrescriptionMajor("P1", "C1", new[] { "012", "210" }, Time);
            Assert.Matches(@"^2016-02-03T10:43:39\.921[+-]\d\d:\d\d$", prescription.EventTime);
            // EventTime is reused in the expected JSON so this test passes in any time zone.
            Assert.Equal("{\"Pres\":\"P1\",\"Clinic\":\"C1\",\"Gtins\":[\"012\",\"210\"],\"EventTime\":\"" + prescription.EventTime + "\"}", prescription.ToString());
        }

        [Fact]
        public void EventTimeDoesNotFollowTheCurrentCulture()
        {
            CultureInfo saved = CultureInfo.CurrentCulture;
            try
            {
                // Switches to a culture whose formats differ from the invariant ones; the finally
                // block restores the original culture so other tests are unaffected.
                CultureInfo.CurrentCulture = new CultureInfo("fi-FI");
                Assert.StartsWith("2016-02-03T10:43:39.921", new PrescriptionMajor("P1", "C1", new string[0], Time).EventTime);
            }
            finally
            {
                CultureInfo.CurrentCulture = saved;
            }
        }
    }

    public class BarcoeUtilTests
    {
        static readonly Size Matrix = new Size(100, 100);

        [Fact]
        public void SaveQRWritesAPictureThatDecodesBackAtLevelM()
        {
            string file = Path.GetTempFileName();
            new BarcoeUtil("{\"Pres\":\"P1\"}", Matrix).SaveQR(file, new Size(250, 200));
            using (var picture = new Bitmap(file))
            {
                Assert.Equal(new Size(250, 200), picture.Size);
                Result result = new BarcodeReader().Decode(picture);
                Assert.Equal("{\"Pres\":\"P1\"}", result.Text);
                Assert.Equal("M", result.ResultMetadata[ResultMetadataType.ERROR_CORRECTION_LEVEL]);
            }
            File.Delete(file);
        }

        [Fact]
        public void SaveQRRejectsEmptyContentAndForBitsOutsideZeroToThree()
        {
            Assert.Throws<ArgumentException>(() => new BarcoeUtil("", Matrix).SaveQR("none.png", Matrix));
            Assert.Throws<ArgumentException>(() => new BarcoeUtil("x", Matrix).SaveQR("none.png", Matrix, 4));
        }
    }
}
