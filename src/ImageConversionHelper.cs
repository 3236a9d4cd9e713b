/*
 * Declares the image operations an implementation must supply: resizing to thumbnails, cropping
 * and format or colourspace conversion, each taking a destination file and returning a bool
 * result.
 */
using System.IO;
using QuaraNo.Common.Mimetypes;
#pragma warning disable 1591

namespace QuaraNo.Common.Imaging
{
    public interface ImageConversionHelper
    {

        bool ResizeImage(FileInfo sourceFile, FileType destinationFormat, ThumbnailScaling scaling, int width, int height, FileInfo overlay, FileInfo destination);

        /// <summary>
        /// Each further overload adds one parameter: first gravity, then a nullable quality.
        /// </summary>
        bool ResizeImage(FileInfo sourceFile, FileType destinationFormat, ThumbnailScaling scaling, int width, int height, FileInfo overlay, FileInfo destination, ImageGravity gravity);

        bool ResizeImage(FileInfo sourceFile, FileType destinationFormat, ThumbnailScaling scaling, int width, int height, FileInfo overlay, FileInfo destination, ImageGravity gravity, ImageQuality? quality);


        /// <summary>
        /// The parameter order is unusual: offsetY comes after imageWidth and imageHeight, not next
        /// to offsetX, so positional arguments must follow it.
        /// </summary>
        bool CropWithCenterPoint(FileInfo sourceFile, FileType destinationFormat, int cropWidth, int cropHeight,
            int offsetX, int imageWidth, int imageHeight, int offsetY, FileInfo Destination, ImageQuality quality);


        bool Convert(FileInfo sourceFile, ImageConvertSettings parameters,
            FileInfo destination);

        bool CropArea(FileInfo sourceFile, FileType destinationFormat, FileInfo destination, CropSettings cropper);
    }
}
