/*
 * Decides whether an order operation needs a confirmation step by reading a boolean client
 * preference whose key each subclass supplies. Subclasses add the navigation to the confirmation
 * screen.
 */
using FenvaRex.Domain.Repositories.Interfaces;
using System.Threading.Tasks;
using SOLRIRO.TradeTicketV2.Application.Services.OperationConfirmations.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.Services.OperationConfirmations.Base;

public abstract class OrderV2OperationConfirmationServiceBase : IOrderV2OperationConfirmationService
{
    private readonly IClientPreferencesRepository _clientPreferencesRepository;

    protected abstract string ConfirmationClientPreferencesKey { get; }

    protected OrderV2OperationConfirmationServiceBase(IClientPreferencesRepository clientPreferencesRepository)
    {
        _clientPreferencesRepository = clientPreferencesRepository;
    }

    /// <summary>
    /// A missing preference or a null result yields true, so confirmation is asked by default.
    /// </summary>
    public async Task<bool> ShouldAskConfirmation() => (await _clientPreferencesRepository.Get<bool>(ConfirmationClientPreferencesKey))?.Value ?? true;
}
