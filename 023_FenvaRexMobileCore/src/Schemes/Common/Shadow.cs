namespace FenvaRex.Mobile.Core.Schemes.Common
{
    public class Shadow
    {
        public static readonly Shadow None;
        public static readonly Shadow Small;
        public static readonly Shadow Large;

        private readonly int x;
        private readonly int y;
        private readonly float blur;

        protected Shadow()
        {
        }

        private Shadow(int x, int y, float blur)
        {
        }

        public int X { get; }

        public int Y { get; }

        public float Blur { get; }

        private class EmptyShadow : Shadow
        {
            public EmptyShadow()
            {
            }
        }
    }
}
