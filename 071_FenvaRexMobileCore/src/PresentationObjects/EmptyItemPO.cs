using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace FenvaRex.Mobile.Core.PresentationObjects
{
    /// <summary>A blank row that closes a list of items (the view shows it as space).</summary>
    public class EmptyItemPO : POBase
    {
    }
}
