/*
 * Immutable float point whose X and Y are fixed by the constructor.
 */
namespace FenvaRex.Mobile.Core.Schemes.Common
{
    public readonly struct CiPoint
    {
        private readonly float x;
        private readonly float y;

        /// <summary>
        /// Chaining to this() zero-initializes every field, so the struct is fully assigned before
        /// X and Y are set.
        /// </summary>
        public CiPoint(float x, float y)
            : this()
        {
            X = x;
            Y = y;
        }

        public float X { get; }

        public float Y { get; }
    }
}
