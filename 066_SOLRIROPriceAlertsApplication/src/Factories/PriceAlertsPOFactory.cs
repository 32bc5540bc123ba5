/*
 * Creates a PriceAlertsPO for a given market. The PO receives the show-details, add and
 * delete-with-undo command builders, the alert pool, the per-alert presentation factory, the
 * delete-and-hide-snackbar action, the task factory and the messenger injected into this factory.
 * Every PO created here receives the same instances of those dependencies. Anything those objects
 * hold is therefore shared across all PriceAlertsPO objects built by one factory instance, while
 * the market is the only value that differs between them.
 */
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using MvvmCross.Plugin.Messenger;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.PriceAlerts.Application.Actions.Interfaces;
using SOLRIRO.PriceAlerts.Application.Commands.Interfaces;
using SOLRIRO.PriceAlerts.Application.Factories.Interfaces;
using SOLRIRO.PriceAlerts.Application.PresentationObjects;
using SOLRIRO.PriceAlerts.Application.Repositories;
using SOLRIRO.PriceAlerts.Contracts.Factories;

namespace SOLRIRO.PriceAlerts.Application.Factories;

public class PriceAlertsPOFactory : IPriceAlertsPOFactory
{
    private readonly IShowPriceAlertDetailsCommandBuilder _showPriceAlertDetailsCommandBuilder;
    private readonly IAddPriceAlertCommandBuilder _addPriceAlertCommandBuilder;
    private readonly IDeleteWithUndoPriceAlertCommandBuilder _deleteWithUndoPriceAlertCommandBuilder;
    private readonly IPriceAlertPool _priceAlertPool;
    private readonly IPriceAlertPOFactory _priceAlertPOFactory;
    private readonly IDeleteAlertAndHideSnackbarAction _deleteAlertAndHideSnackbarAction;
    private readonly ITaskFactory _taskFactory;
    private readonly IMvxMessenger _messenger;

    public PriceAlertsPOFactory(IShowPriceAlertDetailsCommandBuilder showPriceAlertDetailsCommandBuilder,
        IAddPriceAlertCommandBuilder addPriceAlertCommandBuilder,
        IDeleteWithUndoPriceAlertCommandBuilder deleteWithUndoPriceAlertCommandBuilder,
        IPriceAlertPool priceAlertPool,
        IPriceAlertPOFactory priceAlertPOFactory,
        IDeleteAlertAndHideSnackbarAction deleteAlertAndHideSnackbarAction,
        ITaskFactory taskFactory,
        IMvxMessenger messenger)
    {
        _showPriceAlertDetailsCommandBuilder = showPriceAlertDetailsCommandBuilder;
        _addPriceAlertCommandBuilder = addPriceAlertCommandBuilder;
        _deleteWithUndoPriceAlertCommandBuilder = deleteWithUndoPriceAlertCommandBuilder;
        _priceAlertPool = priceAlertPool;
        _priceAlertPOFactory = priceAlertPOFactory;
        _deleteAlertAndHideSnackbarAction = deleteAlertAndHideSnackbarAction;
        _taskFactory = taskFactory;
        _messenger = messenger;
    }

    /// <summary>
    /// The market is the only input per call; the arguments follow the order of the PriceAlertsPO
    /// constructor, so adding a dependency means updating both this call and that constructor.
    /// </summary>
    public IPOBase Create(IMarket market)
        => new PriceAlertsPO(market,
            _showPriceAlertDetailsCommandBuilder,
            _addPriceAlertCommandBuilder,
            _deleteWithUndoPriceAlertCommandBuilder,
            _priceAlertPool,
            _priceAlertPOFactory,
            _deleteAlertAndHideSnackbarAction,
            _taskFactory,
            _messenger);
}
