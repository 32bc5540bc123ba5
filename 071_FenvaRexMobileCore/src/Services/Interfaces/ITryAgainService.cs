/*
 * Contract for running an async operation with retries, either with a cancellation token or with
 * an error message and a list of HTTP status codes.
 */
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace FenvaRex.Mobile.Core.Services.Interfaces
{
    public interface ITryAgainService
    {
        Task<T> ExecuteWithRetryAsync<T>(Func<CancellationToken, Task<T>> operation, CancellationToken cancellationToken = default);

        Task<T> Try<T>(Func<Task<T>> operation, string errorMessage, params HttpStatusCode[] retryOnStatusCodes);
    }
}
