/*
 * Command contract over a trade view model. It also exposes a list of FluentValidation failures
 * for callers to read after validation.
 */
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using FluentValidation.Results;

namespace FenvaRex.Mobile.Core.Commands.Trade.Interfaces
{
    public interface IPlaceTradeCommandBuilder : IAsyncGuardedDataContextCommandBuilder<ITradeViewModel>
    {
        IList<ValidationFailure> Errors { get; }
    }
}
