using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace FenvaRex.Mobile.Core.Services.Interfaces
{
    /// <summary>
    /// Runs a request again after a failure; when every attempt fails the failure is logged and the default result returned.
    /// </summary>
    public interface ITryAgainService
    {
        Task<T> ExecuteWithRetryAsync<T>(Func<CancellationToken, Task<T>> operation, CancellationToken cancellationToken = default);

        Task<T> Try<T>(Func<Task<T>> operation, string errorMessage, params HttpStatusCode[] retryOnStatusCodes);
    }
}
