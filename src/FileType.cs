/*
 * Image formats a conversion can write, each named as ImageMagick's output format prefix.
 */
#pragma warning disable 1591

namespace QuaraNo.Common.Mimetypes
{
    public enum FileType
    {
        Jpeg,
        Png,
        Gif,
        Bmp,
        Tiff
    }
}
