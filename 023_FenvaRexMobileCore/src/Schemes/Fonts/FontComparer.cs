using System.Collections.Generic;
using System.Collections.Immutable;

namespace FenvaRex.Mobile.Core.Schemes.Fonts
{
    public partial class FontComparer : IComparer<string>
    {
        private static readonly string[] FontsOrderByBoldness;
    }
}
