using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace FenvaRex.Mobile.Core.PresentationObjects
{
    /// <summary>A row that separates two groups of items (the view draws it as a line).</summary>
    public class DividerItemPO : POBase
    {
    }
}
