/*
 * Carries a crop area, a rotation and per-axis scale as nullable integers, so an unset value
 * differs from zero.
 */
#pragma warning disable 1591

namespace QuaraNo.Common.Imaging
{

    public class CropSettings
    {
        public int? X { get; set; }
        public int? Y { get; set; }
        public int? Width { get; set; }
        public int? Height { get; set; }
        public int? Rotate { get; set; }
        public int? ScaleX { get; set; }
        public int? ScaleY { get; set; }
    }
}
