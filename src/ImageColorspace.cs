/*
 * Names the colour spaces an image can be in; ImageConvertSettings holds it as nullable, so an
 * unset value is distinct from Unknown.
 */
#pragma warning disable 1591

namespace QuaraNo.Common.Imaging
{
    /// <summary>
    /// Members take implicit values from zero in declared order, so inserting or reordering changes
    /// any stored numbers.
    /// </summary>
    public enum ImageColorspace
    {
        CMY,
        CMYK,
        Gray,
        HSB,
        HSL,
        HWB,
        Lab,
        Log,
        OHTA,
        Rec601Luma,
        Rec601YCbCr,
        Rec709Luma,
        Rec709YCbCr,
        RGB,
        sRGB,
        Transparent,
        XYZ,
        YCbCr,
        YCC,
        YIQ,
        YPbPr,
        YUV,
        Unknown
    } 
}
