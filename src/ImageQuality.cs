/*
 * Each level has an explicit value from 45 to 100, and the declared order is not ascending.
 */
#pragma warning disable 1591

namespace QuaraNo.Common.Imaging
{
    public enum ImageQuality
    {
        VeryHigh = 100,
        High = 90,
        VeryLow = 45,
        Thumbnail = 60,
        Normal = 80
    } 
}
