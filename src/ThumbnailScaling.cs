/*
 * Scaling mode that every ResizeImage overload takes together with the target width and height.
 */
#pragma warning disable 1591

namespace QuaraNo.Common.Imaging
{
    public enum ThumbnailScaling
    {
        Scaled,
        Cropped,
        Minimum
    }
}
