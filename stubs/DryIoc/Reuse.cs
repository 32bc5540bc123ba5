// Stands in for DryIoc (not the real library; own code written from its callers).
namespace DryIoc
{
    public sealed class Reuse : IReuse
    {
        public static readonly IReuse Transient = new Reuse(0, nameof(Transient));
        public static readonly IReuse Singleton = new Reuse(1000, nameof(Singleton));

        private readonly string _name;

        private Reuse(int lifespan, string name)
        {
            Lifespan = lifespan;
            _name = name;
        }

        public int Lifespan { get; }

        public override string ToString() => _name;
    }
}
