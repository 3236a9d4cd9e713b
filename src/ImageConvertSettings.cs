/*
 * Groups the options for ImageConversionHelper.Convert; colourspace, quality and background colour
 * are nullable, so each can be left unset.
 */
using System.Drawing;
using QuaraNo.Common.Mimetypes;
#pragma warning disable 1591

namespace QuaraNo.Common.Imaging
{
    public class ImageConvertSettings
    {
        public virtual FileType DestinationFileType { get; set; }
        public virtual ImageColorspace? Colorspace { get; set; }
        public virtual ImageQuality? Quality { get; set; }
        public virtual Color? BackgroundColor { get; set; }
        
    }
}
