// Stands in for DryIoc (not the real library; own code written from its callers).
namespace DryIoc
{
    public enum IfAlreadyRegistered
    {
        AppendNotKeyed,
        Throw,
        Keep,
        Replace,
        AppendNewImplementation
    }
}
