using System;
using System.ComponentModel;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;
using MvvmCross.Commands;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.PriceAlerts.Application.Enums;
using SOLRIRO.PriceAlerts.Application.Models.Interfaces;
using SOLRIRO.PriceAlerts.Application.PresentationObjects.Interfaces;
using SOLRIRO.Shared.Abstractions.Factories;

namespace SOLRIRO.PriceAlerts.Application.PresentationObjects;

/// <remarks>
/// When the PO is subscribed it listens to the PriceAlert object, so changes to the price alert are
/// immediately reflected in the UI. When the PO is unsubscribed it stops listening to the PriceAlert object.
/// Since we keep a reference to the PriceAlert object in all PriceAlertPOs, this POs management of the
/// underlying Model object's subscription state is vital.
/// </remarks>
public class PriceAlertPO : POBase, IPriceAlertPO, IPriceAlertItemPO, ISubscriber
{
    private readonly IFormattedTextFactory _formattedTextFactory;
    private bool _subscribed;

    private IMvxCommand<IPriceAlertPO>? _deletePriceAlertSwipeMenuCommand;
    private IMvxCommand<IPriceAlertPO>? _deletePriceAlertFullSwipeCommand;

    public PriceAlertPO(IPriceAlert priceAlert,
        bool shouldShowMarketName,
        IFormattedTextFactory formattedTextFactory)
    {
        _formattedTextFactory = formattedTextFactory;
        PriceAlert = priceAlert;
        ShouldShowMarketName = shouldShowMarketName;
    }

    // ReSharper disable once MemberCanBePrivate.Global
    public bool Subscribed
    {
        get => _subscribed;
        private set
        {
            if (_subscribed == value) return;

            _subscribed = value;
            RaisePropertyChanged();
        }
    }

    public IMarket Market => PriceAlert.Market;

    public FormattedText MarketNameFormatted =>
        _formattedTextFactory.CreateMarketName(Market.Name, Market.IsKnockout, LabelStyle.MediumText);

    public IMvxCommand<IPriceAlertPO>? DeletePriceAlertSwipeMenuCommand
    {
        get => _deletePriceAlertSwipeMenuCommand;
        set
        {
            if (Equals(_deletePriceAlertSwipeMenuCommand, value)) return;

            _deletePriceAlertSwipeMenuCommand = value;
            RaisePropertyChanged();
        }
    }

    public IMvxCommand<IPriceAlertPO>? DeletePriceAlertFullSwipeCommand
    {
        get => _deletePriceAlertFullSwipeCommand;
        set
        {
            if (Equals(_deletePriceAlertFullSwipeCommand, value)) return;

            _deletePriceAlertFullSwipeCommand = value;
            RaisePropertyChanged();
        }
    }

    public IPriceAlert PriceAlert { get; }
    public int AlertId => PriceAlert.AlertId;
    public Direction Direction => PriceAlert.Direction;
    public AlertExpiry Expiry => PriceAlert.Expiry;
    public DateTime? ExpiryDate => PriceAlert.ExpiryDate;
    public AlertCriterion Criteria => PriceAlert.Criterion;
    public IFormattedDecimal Price => PriceAlert.FillRate;

    public FormattedText PriceFormatted =>
        Price.GetFormattedTextWithSuperscript(ShouldShowMarketName ? LabelStyle.SmallText : LabelStyle.DisplaySmall);

    /// <summary>
    /// This is just a pass through for <see cref="PriceAlert"/>.
    /// </summary>
    public string Distance =>
        PriceAlert.Distance == FormattedDecimalFactory.EmptyDecimal ? WaitingForDistance : PriceAlert.Distance.FormattedValue;

    // Signals whether the user should see the market name on this view.
    public bool ShouldShowMarketName { get; }

    /// <summary>
    /// The localized symbol to use as a full stand-in for the <see cref="Distance"/> when we do not have a
    /// distance value yet.
    /// </summary>
    private string WaitingForDistance => LocalizationProvider[nameof(Text.Waiting)];

    public void Subscribe()
    {
        if (Subscribed) return;

        PriceAlert.PropertyChanged += OnPriceAlertPropertyChanged;
        Subscribed = true;
        RaiseAllPropertiesChanged();
    }

    public void Unsubscribe()
    {
        if (!Subscribed) return;

        PriceAlert.PropertyChanged -= OnPriceAlertPropertyChanged;
        Subscribed = false;
    }

    private void OnPriceAlertPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(IPriceAlert.Criterion):
            {
                RaisePropertyChanged(nameof(Criteria));
                break;
            }
            case nameof(IPriceAlert.FillRate):
            {
                RaisePropertyChanged(nameof(PriceFormatted));
                break;
            }
            default:
            {
                RaisePropertyChanged(e.PropertyName);
                break;
            }
        }
    }
}
