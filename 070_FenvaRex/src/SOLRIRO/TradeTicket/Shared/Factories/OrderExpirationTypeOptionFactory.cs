/*
 * Builds order-expiry options for the ticket in two variants. One offers good-till-cancelled and
 * good-till-date with full date-time validation. The other adds good-for-day, an optional cap on
 * days to expiry and footer notes, and uses date-only validation. Both variants label segments
 * with localized text, construct the option with the validator and timer factories, and seed its
 * initial values.
 */
using FenvaRex.Domain.Adapter.Factories.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Options.Interfaces;
using System;
using System.Collections.Generic;
using SOLRIRO.TradeTicket.Shared.Models;

namespace SOLRIRO.TradeTicket.Shared.Factories;

public class OrderExpirationTypeOptionFactory : IOrderExpirationTypeOptionFactory
{
    private readonly IOrderExpirationValidatorFactory _validatorFactory;
    private readonly ITimerWrapperFactory _timerWrapperFactory;
    private readonly ILocalizationProvider _localizationProvider;

    public OrderExpirationTypeOptionFactory(IOrderExpirationValidatorFactory validatorFactory,
        ITimerWrapperFactory timerWrapperFactory,
        ILocalizationProvider localizationProvider)
    {
        _validatorFactory = validatorFactory;
        _timerWrapperFactory = timerWrapperFactory;
        _localizationProvider = localizationProvider;
    }

    /// <summary>
    /// Two segments. This path always uses dateTimeValidation true, so the option gets
    /// OrderExpirationValidator rather than the date-only one.
    /// </summary>
    public IOrderExpirationTypeOption CreateWithCancelledAndTimeOptions(OrderApplicability orderApplicability,
        string orderExpiryOptionsTitleKey,
        DateTime? expiryDateTimeUtc,
        bool isNewOrder = false,
        bool isDMA = false)
    {
        // The good-till-date label here uses a date-time key, while the day variant below uses a
        // date key.
        Dictionary<OrderApplicability, string> segments = new()
        {
            [OrderApplicability.GoodTillCancelled] = _localizationProvider["OrderApplicability_GoodTillCancelled"],
            [OrderApplicability.GoodTillDate] = _localizationProvider["OrderApplicability_GoodTillDateTime"]
        };

        return Create(orderApplicability,
            expiryDateTimeUtc,
            isNewOrder,
            isDMA,
            orderExpiryOptionsTitleKey,
            segments,
            dateTimeValidation: true);
    }

    /// <summary>
    /// Three segments. This variant forwards the days cap and footer notes, and it always turns
    /// date-time validation off.
    /// </summary>
    public IOrderExpirationTypeOption CreateWithCancelledAndDayAndTimeOptions(OrderApplicability orderApplicability,
        string orderExpiryOptionsTitleKey,
        DateTime? expiryDateTimeUtc = null,
        bool isNewOrder = false,
        bool isDMA = false,
        int? maximumDaysToExpiry = null,
        Dictionary<OrderApplicability, string> footerNoteKeys = null)
    {
        Dictionary<OrderApplicability, string> segments = new()
        {
            [OrderApplicability.GoodTillCancelled] = _localizationProvider["OrderApplicability_GoodTillCancelled"],
            [OrderApplicability.GoodForDay] = _localizationProvider["OrderApplicability_GoodForDay"],
            [OrderApplicability.GoodTillDate] = _localizationProvider["OrderApplicability_GoodTillDate"]
        };

        // The final false selects OrderExpirationDateValidator through
        // OrderExpirationValidatorFactory.Create.
        return Create(orderApplicability,
            expiryDateTimeUtc,
            isNewOrder,
            isDMA,
            orderExpiryOptionsTitleKey,
            segments,
            maximumDaysToExpiry,
            footerNoteKeys,
            false);
    }

    //dateTimeValidation - if is false enables ordering outside the exchange hours via UI, regardless of actual market rules
    private IOrderExpirationTypeOption Create(OrderApplicability orderApplicability,
        DateTime? expiryDateTimeUtc,
        bool isNewOrder,
        bool isDMA,
        string orderExpiryOptionsTitleKey,
        Dictionary<OrderApplicability, string> segments,
        int? maximumDaysToExpiry = null,
        Dictionary<OrderApplicability, string> orderExpiryOptionFooterNoteKeys = null,
        bool dateTimeValidation = true)
    {
        // A null footer-note map is replaced with an empty one, so the option never receives null.
        OrderExpirationTypeOption orderExpirationTypeOption = new(_validatorFactory,
            _timerWrapperFactory,
            orderExpiryOptionsTitleKey,
            segments,
            orderExpiryOptionFooterNoteKeys ?? new Dictionary<OrderApplicability, string>(),
            maximumDaysToExpiry,
            dateTimeValidation);
        // Seeds the current and initial values together, so a freshly created option starts in its
        // initial state.
        orderExpirationTypeOption.SetInitialValues(orderApplicability, expiryDateTimeUtc, isNewOrder, isDMA);

        return orderExpirationTypeOption;
    }
}
