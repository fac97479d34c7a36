using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HTO;
using QPSdkNLib;
using Xunit;

namespace ITA.Tests
{
    /// <summary>
    /// The parser's FPGA image load, as the tester runs it, on the device stand-in.
    /// </summary>
    public class ParserTests : IDisposable
    {
        public ParserTests()
        {
            Harness.NewWorkDir();
        }

        public void Dispose()
        {
            Harness.CloseAll();
        }

        [Fact]
        public void ImageWithAPartialLastPageIsWrittenWhole()
        {
            CHTO hto = Harness.Tester(Harness.Start(1), 0);
            // One full page and a 131-byte tail: more than half a page, odd length.
            byte[] image = Enumerable.Range(0, 256 + 131).Select(b => (byte)(b * 7 + 1)).ToArray();
            string file = Path.Combine(Directory.GetCurrentDirectory(), "app.rpd");
            File.WriteAllBytes(file, image);
            Harness.OnModal(box => box.Close());   // the image swap is not wanted

            Assert.True(hto.LoadUpdateRPD(file));
            ushort[] flash = HsitBus.FlashImage(0);
            Assert.Equal(256, flash.Length);
            for (int w = 0; w < 193; w++)
                Assert.Equal((ushort)(image[2 * w] << 8 | image[2 * w + 1]), flash[w]);
            Assert.Equal((ushort)(image[386] << 8), flash[193]);
            Assert.All(flash.Skip(194), w => Assert.Equal(0xFFFF, w));
        }

        [Fact]
        public void ImageThatCannotBeReadFailsTheUpdate()
        {
            CHTO hto = Harness.Tester(Harness.Start(1), 0);
            // The chosen file is gone by the time the load starts.
            string file = Path.Combine(Directory.GetCurrentDirectory(), "gone.rpd");
            string text = null;
            Harness.OnModal(box => { text = box.Text; box.Close(); });

            Assert.False(hto.LoadUpdateRPD(file));
            Assert.Equal("CParser", text);
        }
    }
}
