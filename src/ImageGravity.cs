/*
 * Names an anchor position, centre or one compass side, that ResizeImage overloads accept.
 */
#pragma warning disable 1591

namespace QuaraNo.Common.Imaging
{
    public enum ImageGravity
    {
        Center,
        North,
        East,
        South,
        West
    }

}
