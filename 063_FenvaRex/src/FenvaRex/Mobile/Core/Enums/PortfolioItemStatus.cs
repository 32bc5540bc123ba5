using System.Diagnostics.CodeAnalysis;

namespace FenvaRex.Mobile.Core.Enums
{
    [ExcludeFromCodeCoverage]
    public enum PortfolioItemStatus
    {
        Open,
        Closed,
    }
}
