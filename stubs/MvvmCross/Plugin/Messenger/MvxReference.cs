// Stands in for MvvmCross (own code written from its callers).
namespace MvvmCross.Plugin.Messenger;

public enum MvxReference
{
    /// <summary>The subscription lives as long as its MvxSubscriptionToken is referenced.</summary>
    Weak,
    Strong
}
