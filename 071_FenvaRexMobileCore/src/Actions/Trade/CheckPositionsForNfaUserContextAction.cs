/*
 * Fills the associated-positions object, the data context, from the open positions of the
 * parameter's market. With no open position, the entered quantity and direction are copied
 * through. Otherwise the calculator combines the existing positions with the new quantity into an
 * associated quantity and a weighted opening price, and reports whether the trade reverses the
 * position.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;
using SOLRIRO.Shared.Abstractions.Factories;

namespace FenvaRex.Mobile.Core.Actions.Trade;

public class CheckPositionsForNfaUserContextAction : GuardedDataContextAction<IAssociatedPositionsPO, INfaUserTransactionProperties>,
    ICheckPositionsForNfaUserContextAction
{
    private readonly IOpenPositionsPool _openPositionsPool;
    private readonly IAssociatedPositionsCalculator _associatedPositionsCalculator;
    private readonly IFormattedDecimalFactory _formattedDecimalFactory;

    public CheckPositionsForNfaUserContextAction(IOpenPositionsPool openPositionsPool, IAssociatedPositionsCalculator associatedPositionsCalculator,
        IFormattedDecimalFactory formattedDecimalFactory)
    {
        _openPositionsPool = openPositionsPool;
        _associatedPositionsCalculator = associatedPositionsCalculator;
        _formattedDecimalFactory = formattedDecimalFactory;
    }

    protected override async Task Execute(INfaUserTransactionProperties parameter, CancellationToken cancellationToken = default)
    {
        // Without a data context or a market, nothing is written, and the object keeps its earlier
        // values.
        if (DataContext == null || parameter?.Market == null)
            return;

        // Sorting by order id makes the first item, which is the stop-limit holder and the source
        // of the existing direction, the one with the lowest order id.
        var positions = (await _openPositionsPool.GetOpenPositionsForMarket(parameter.Market.Id)).OrderBy(p => p.OrderId).ToList();
        DataContext.HasOpenedPositionsForMarket = positions.Count > 0;
        DataContext.HasMoreThanOnePosition = positions.Count > 1;
        DataContext.AssociatedStopLimitHolder = positions.FirstOrDefault();
        // The weighted opening price is not touched on this path, so it keeps its previous value.
        if (positions.Count == 0)
        {
            DataContext.AssociatedQuantity = _formattedDecimalFactory.Create(parameter.Quantity, parameter.Market.QuantityDecimalPlaces);
            DataContext.DirectionForNfaUser = parameter.Direction;
            return;
        }

        // Only the first position's direction is read. The calculator is told whether the trade
        // goes the same way.
        var existingDirection = positions[0].Direction;
        var quantity = _associatedPositionsCalculator.CalculateAssociatedQuantity(positions, parameter.Quantity,
            parameter.Direction == existingDirection, out var isReversingPosition);
        var price = _associatedPositionsCalculator.CalculateWeightedPrice(positions, parameter.Quantity,
            parameter.Market.GetPriceForDirection(parameter.Direction), parameter.Direction, existingDirection, quantity, isReversingPosition);

        // A reversing trade takes the new direction. Otherwise the existing direction stays.
        DataContext.DirectionForNfaUser = isReversingPosition ? parameter.Direction : existingDirection;
        DataContext.AssociatedQuantity = _formattedDecimalFactory.Create(quantity, parameter.Market.QuantityDecimalPlaces);
        // The price uses MarketPrecision, while the quantity uses the market's quantity decimal
        // places.
        DataContext.AssociatedWeightedOpeningPrice = _formattedDecimalFactory.Create(price, parameter.MarketPrecision);
    }
}
