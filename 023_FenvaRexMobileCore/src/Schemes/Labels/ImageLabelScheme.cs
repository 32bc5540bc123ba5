/*
 * Adds an optional image width and height, nullable so "not given" differs from 0, to the text
 * settings inherited from LabelScheme.
 */
namespace FenvaRex.Mobile.Core.Schemes.Labels
{
    public class ImageLabelScheme : LabelScheme
    {
        private double? imageWidth;
        private double? imageHeight;

        public double? ImageWidth { set => imageWidth = value; }
        public double? ImageHeight { set => imageHeight = value; }
    }
}
