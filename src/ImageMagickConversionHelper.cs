/*
 * Builds command lines for ImageMagick's convert program to resize, crop and change the format of
 * image files, and runs them as a child process. Each public method starts an argument list with
 * the source path and appends its operations in the order convert must apply them. It then hands
 * the list to Run, which adds any quality setting and the format-prefixed destination last and
 * waits for the process to exit. Success is reported only through a zero exit code.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using QuaraNo.Common.Mimetypes;
#pragma warning disable 1591

namespace QuaraNo.Common.Imaging
{
    /// <summary>Does each job by running ImageMagick's convert program.</summary>
    public class ImageMagickConversionHelper(string convertPath = "convert") : ImageConversionHelper
    {
        public bool ResizeImage(FileInfo sourceFile, FileType destinationFormat, ThumbnailScaling scaling, int width, int height, FileInfo overlay, FileInfo destination)
            => ResizeImage(sourceFile, destinationFormat, scaling, width, height, overlay, destination, ImageGravity.Center);

        public bool ResizeImage(FileInfo sourceFile, FileType destinationFormat, ThumbnailScaling scaling, int width, int height, FileInfo overlay, FileInfo destination, ImageGravity gravity)
            => ResizeImage(sourceFile, destinationFormat, scaling, width, height, overlay, destination, gravity, null);

        public bool ResizeImage(FileInfo sourceFile, FileType destinationFormat, ThumbnailScaling scaling, int width, int height, FileInfo overlay, FileInfo destination, ImageGravity gravity, ImageQuality? quality)
        {
            // Scaled fits inside WxH keeping aspect ratio; the ^ suffix instead makes the image at
            // least WxH, e.g. 200x100 into 50x50 gives 100x50. Gravity is set here for the later
            // -extent and -composite.
            List<string> args = [sourceFile.FullName, "-resize", $"{width}x{height}" + (scaling == ThumbnailScaling.Scaled ? "" : "^"), "-gravity", gravity.ToString()];
            // Cropped then cuts the filled box to exactly WxH, keeping the part chosen by gravity.
            if (scaling == ThumbnailScaling.Cropped)
                args.AddRange(["-extent", $"{width}x{height}"]);
            // The overlay is read after the thumbnail so -composite draws it on top, placed by the
            // same gravity.
            if (overlay != null)
                args.AddRange([overlay.FullName, "-composite"]);
            return Run(args, destinationFormat, destination, quality);
        }

        /// <summary>
        /// The ! suffix forces imageWidth x imageHeight, ignoring aspect ratio. The crop is then
        /// centred and shifted by the offsets, each printed with its sign, e.g. -25 and 5 give
        /// 20x10-25+5; +repage drops the leftover canvas offset. Note that offsetX comes before
        /// imageWidth and offsetY after imageHeight.
        /// </summary>
        public bool CropWithCenterPoint(FileInfo sourceFile, FileType destinationFormat, int cropWidth, int cropHeight,
            int offsetX, int imageWidth, int imageHeight, int offsetY, FileInfo Destination, ImageQuality quality)
            => Run([sourceFile.FullName, "-resize", $"{imageWidth}x{imageHeight}!", "-gravity", "Center", "-crop", $"{cropWidth}x{cropHeight}{offsetX:+0;-0}{offsetY:+0;-0}", "+repage"],
                destinationFormat, Destination, quality);

        public bool Convert(FileInfo sourceFile, ImageConvertSettings parameters, FileInfo destination)
        {
            List<string> args = [sourceFile.FullName];
            // The colour is written as #RRGGBBAA hex, and -alpha remove flattens transparency onto
            // it.
            if (parameters.BackgroundColor is { } c)
                args.AddRange(["-background", $"#{c.R:X2}{c.G:X2}{c.B:X2}{c.A:X2}", "-alpha", "remove"]);
            if (parameters.Colorspace != null)
                args.AddRange(["-colorspace", parameters.Colorspace.ToString()]);
            return Run(args, parameters.DestinationFileType, destination, parameters.Quality);
        }

        public bool CropArea(FileInfo sourceFile, FileType destinationFormat, FileInfo destination, CropSettings cropper)
        {
            List<string> args = [sourceFile.FullName];
            // Negative scales mirror the image before rotation and crop: -flop swaps left and
            // right, -flip swaps top and bottom.
            if (cropper.ScaleX < 0)
                args.Add("-flop");
            if (cropper.ScaleY < 0)
                args.Add("-flip");
            if (cropper.Rotate != null)
                args.AddRange(["-rotate", cropper.Rotate.ToString(), "+repage"]);
            // A missing width or height leaves that side empty in the geometry; a missing X or Y
            // counts as 0.
            if (cropper.Width != null || cropper.Height != null)
                args.AddRange(["-crop", $"{cropper.Width}x{cropper.Height}{cropper.X ?? 0:+0;-0}{cropper.Y ?? 0:+0;-0}", "+repage"]);
            return Run(args, destinationFormat, destination, null);
        }

        private bool Run(List<string> args, FileType format, FileInfo destination, ImageQuality? quality)
        {
            if (quality != null)
                args.AddRange(["-quality", ((int)quality).ToString()]);
            // The uppercased format prefix sets the output format whatever the destination's
            // extension.
            args.Add(format.ToString().ToUpperInvariant() + ":" + destination.FullName);
            // Arguments go as a list, so paths with spaces stay single arguments.
            using var process = Process.Start(convertPath, args);
            process.WaitForExit();
            // A nonzero exit, e.g. from a missing source, gives false rather than an exception.
            return process.ExitCode == 0;
        }
    }
}
