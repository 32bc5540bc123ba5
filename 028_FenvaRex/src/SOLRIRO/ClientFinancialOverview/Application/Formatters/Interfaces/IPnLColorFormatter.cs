/*
 * Returns target wrapped in a colour that depends on the decimal value passed with it.
 */
using System.Runtime.CompilerServices;

namespace SOLRIRO.ClientFinancialOverview.Application.Formatters.Interfaces
{
    public interface IPnLColorFormatter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        string WrapInColor(decimal value, string target);
    }
}
