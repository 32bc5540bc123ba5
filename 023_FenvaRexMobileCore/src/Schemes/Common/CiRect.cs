/*
 * Axis-aligned rectangle given by a float origin (X, Y) plus Width and Height, all fixed at
 * construction.
 */
namespace FenvaRex.Mobile.Core.Schemes.Common
{
    public struct CiRect
    {
        private readonly float x;
        private readonly float y;
        private readonly float width;
        private readonly float height;

        public CiRect(float x, float y, float width, float height)
            : this()
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        /// <summary>
        /// Readonly getters mean reading a value never copies or mutates the struct.
        /// </summary>
        public readonly float X { get; }

        public readonly float Y { get; }

        public readonly float Width { get; }

        public readonly float Height { get; }
    }
}
