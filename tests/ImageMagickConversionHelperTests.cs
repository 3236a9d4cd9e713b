/*
 * Runs each conversion method against the real ImageMagick tools and checks the written file with
 * identify. Each test instance first creates a 200x100 PNG, red on the left half and blue on the
 * right. Check then reads the output's geometry and pixel colours. Paths contain spaces to show
 * that arguments stay whole.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using QuaraNo.Common.Imaging;
using QuaraNo.Common.Mimetypes;
using Xunit;
#pragma warning disable 1591

namespace QuaraNo.Common.Tests
{
    public class ImageMagickConversionHelperTests
    {
        private readonly ImageConversionHelper helper = new ImageMagickConversionHelper();
        /// <summary>
        /// Static, so every test shares one temporary directory.
        /// </summary>
        private static readonly string dir = Directory.CreateTempSubdirectory().FullName;
        private readonly FileInfo source = new FileInfo(dir + "/in put.png");
        /// <summary>
        /// Has no extension, so the output format must come from the prefix Run adds.
        /// </summary>
        private readonly FileInfo result = new FileInfo(dir + "/out put");

        public ImageMagickConversionHelperTests()
        {
            // +append sets two 100x100 squares side by side, giving 200x100.
            Magick("convert", "-size", "100x100", "xc:red", "xc:blue", "+append", source.FullName);
        }

        private static string Magick(string program, params string[] args)
            => Process.Start(new ProcessStartInfo(program, args) { RedirectStandardOutput = true }).StandardOutput.ReadToEnd();

        private void Check(bool done, string format, string expected)
        {
            Assert.True(done);
            Assert.Equal(expected, Magick("identify", "-format", format, result.FullName));
        }

        [Fact]
        public void ResizeLaysOverlayOverThumbnail()
        {
            Magick("convert", "-size", "10x10", "xc:lime", dir + "/overlay.png");
            // 200x100 scaled into 50x50 gives 50x25; the centred 10x10 lime overlay covers pixel
            // 24,12.
            Check(helper.ResizeImage(source, FileType.Png, ThumbnailScaling.Scaled, 50, 50, new FileInfo(dir + "/overlay.png"), result),
                "%wx%h %[hex:p{24,12}]", "50x25 00FF00");
        }

        [Theory]
        [InlineData(ThumbnailScaling.Minimum, ImageGravity.Center, "100x50 FF0000")]
        [InlineData(ThumbnailScaling.Cropped, ImageGravity.West, "50x50 FF0000")]
        [InlineData(ThumbnailScaling.Cropped, ImageGravity.East, "50x50 0000FF")]
        public void ScalingAndGravityChooseSizeAndPart(ThumbnailScaling scaling, ImageGravity gravity, string expected)
        {
            // Minimum covers 50x50 at 100x50 without cutting; Cropped keeps the red west end or
            // the blue east end.
            Check(helper.ResizeImage(source, FileType.Png, scaling, 50, 50, null, result, gravity), "%wx%h %[hex:p{10,0}]", expected);
        }

        [Fact]
        public void CropWithCenterPointCutsAroundOffsetCentre()
        {
            // At 100x50 the red half is 50x50; the cut starts at 40-25=15, 20+5=25, wholly red,
            // and +repage resets the offset to +0+0.
            Check(helper.CropWithCenterPoint(source, FileType.Png, 20, 10, -25, 100, 50, 5, result, ImageQuality.Normal),
                "%g %[hex:p{19,9}]", "20x10+0+0 FF0000");
        }

        [Fact]
        public void ConvertFillsTransparencyInGrayJpeg()
        {
            // Overwrites the source with a fully transparent 10x10 image.
            Magick("convert", "-size", "10x10", "xc:none", source.FullName);
            // Transparency becomes white, and High is expected to yield quality 90.
            Check(helper.Convert(source, new ImageConvertSettings { DestinationFileType = FileType.Jpeg, Colorspace = ImageColorspace.Gray, Quality = ImageQuality.High, BackgroundColor = Color.White }, result),
                "%m %[colorspace] %Q %[hex:p{0,0}]", "JPEG Gray 90 FFFFFF");
        }

        [Fact]
        public void CropAreaMirrorsTurnsAndCuts()
        {
            // Flopping moves blue left; turning 90 degrees clockwise gives 100x200 with blue on
            // top, so the bottom 50 rows are red.
            Check(helper.CropArea(source, FileType.Png, result, new CropSettings { ScaleX = -1, Rotate = 90, Y = 150, Width = 100, Height = 50 }),
                "%g %[hex:p{0,0}]", "100x50+0+0 FF0000");
        }

        [Fact]
        public void MissingSourceGivesFalse()
        {
            // A missing source makes convert exit nonzero, which shows as false.
            Assert.False(helper.CropArea(new FileInfo(dir + "/none.png"), FileType.Png, result, new CropSettings()));
        }
    }
}
