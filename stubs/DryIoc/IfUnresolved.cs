// Stands in for DryIoc (not the real library; own code written from its callers).
namespace DryIoc
{
    public enum IfUnresolved
    {
        Throw,
        ReturnDefault
    }
}
