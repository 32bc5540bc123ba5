/*
 * Offers three shared shadow presets. None is an EmptyShadow built through the protected
 * constructor, so X, Y and Blur stay 0. Small is offset (0, 1) with blur 2, and Large is offset
 * (0, 2) with blur 4. The value-taking constructor is private, so only this class can build a
 * shadow with nonzero values.
 */
namespace FenvaRex.Mobile.Core.Schemes.Common
{
    public class Shadow
    {
        public static readonly Shadow None = new EmptyShadow();
        public static readonly Shadow Small = new Shadow(0, 1, 2);
        public static readonly Shadow Large = new Shadow(0, 2, 4);

        private readonly int x;
        private readonly int y;
        private readonly float blur;

        protected Shadow()
        {
        }

        private Shadow(int x, int y, float blur)
        {
            this.x = x;
            this.y = y;
            this.blur = blur;
        }

        public int X => x;

        public int Y => y;

        public float Blur => blur;

        private class EmptyShadow : Shadow
        {
            public EmptyShadow()
            {
            }
        }
    }
}
