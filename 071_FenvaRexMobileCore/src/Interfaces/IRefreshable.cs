/*
 * Declares an asynchronous Refresh operation that callers can await.
 */
using System.Threading.Tasks;

namespace FenvaRex.Mobile.Core.Interfaces
{
    public interface IRefreshable
    {
        Task Refresh();
    }
}
