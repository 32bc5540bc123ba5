/*
 * Builds the ordered, visibility-flagged rows for the overview customisation list. Candidate
 * options are enum values that pass a subclass filter based on each value's
 * CFOOptionTypeAttribute. They are laid out as a visible separator, an empty row, the first
 * options up to the visible maximum, a not-visible separator, and the rest. A saved order for this
 * overview type then overrides that layout. Visibility comes from where each row ends up.
 * Subclasses supply only the overview type, the filter and the option text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.Constants;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.ClientFinancialOverview;
using FenvaRex.Mobile.Core.PresentationObjects.ClientFinancialOverview.Interfaces;
using FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Options.Interfaces;
using SOLRIRO.ClientFinancialOverview.Application.Storage;

namespace FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Options.Abstractions
{
    public abstract class ClientFinancialOverviewOptionsStrategyBase : IClientFinancialOverviewOptionsStrategy
    {
        /// <summary>
        /// Two spaces rather than an empty string, so the Empty row still has text.
        /// </summary>
        protected const string EmptyTextToKeepLabelHeight = "  ";
        private readonly ICFOStorage _cfoStorage;
        private readonly ICurrencyRepository _currencyRepository;
        private readonly ILocalizationProvider _localizationProvider;

        protected abstract ClientFinancialOverviewType ClientFinancialOverviewType { get; }

        protected abstract bool IsAppropriateAttribute(ClientFinancialOverviewOptionType optionType);

        protected abstract string GetClientFinancialOverviewText(ClientFinancialOverviewOptionType optionType);

        protected ClientFinancialOverviewOptionsStrategyBase(
            ICurrencyRepository currencyRepository,
            ILocalizationProvider localizationProvider,
            ICFOStorage cfoStorage)
        {
            _currencyRepository = currencyRepository;
            _localizationProvider = localizationProvider;
            _cfoStorage = cfoStorage;
        }

        protected ICurrencyRepository CurrencyRepository => _currencyRepository;
        protected ILocalizationProvider LocalizationProvider => _localizationProvider;
        protected string NotVisibleSeparatorText => LocalizationProvider["ClientFinancialOverviewOptionTypeNotVisibleSeparator"];
        protected string VisibleSeparatorText => LocalizationProvider["ClientFinancialOverviewOptionTypeVisibleSeparator"];

        /// <summary>
        /// Reads the attribute from the enum field by reflection. If GetField finds no field, or
        /// the field has no attribute, a newly constructed attribute is returned, so the subclass
        /// filters never see null.
        /// </summary>
        protected static CFOOptionTypeAttribute AttributeOf(ClientFinancialOverviewOptionType optionType) =>
            typeof(ClientFinancialOverviewOptionType).GetField(optionType.ToString())?.GetCustomAttribute<CFOOptionTypeAttribute>() ?? new CFOOptionTypeAttribute();

        public IList<IClientFinancialOverviewOption> CreateClientFinancialOverviewOptions()
        {
            // The three layout entries are removed before filtering, because they are placed by
            // hand below. The remaining order follows Enum.GetValues, which sorts by underlying
            // value.
            var options = Enum.GetValues<ClientFinancialOverviewOptionType>()
                .Where(o => o is not (ClientFinancialOverviewOptionType.Empty or ClientFinancialOverviewOptionType.VisibleSeparator
                    or ClientFinancialOverviewOptionType.NotVisibleSeparator) && IsAppropriateAttribute(o))
                .ToList();
            // With a maximum of 3 and filtered options A to E, rows become VisibleSeparator,
            // Empty, A, B, C, NotVisibleSeparator, D, E.
            var rows = new List<ClientFinancialOverviewOptionType> { ClientFinancialOverviewOptionType.VisibleSeparator, ClientFinancialOverviewOptionType.Empty };
            rows.AddRange(options.Take(ClientFinancialOverviewConstants.MaximumNumberOfVisibleItems));
            rows.Add(ClientFinancialOverviewOptionType.NotVisibleSeparator);
            rows.AddRange(options.Skip(ClientFinancialOverviewConstants.MaximumNumberOfVisibleItems));

            // A saved entry maps option types to positions. OrderBy is stable, and missing types
            // sort as int.MaxValue, so new options keep their built order at the end. If there is
            // no storage dictionary or no entry for this type, the built layout stays.
            if (_cfoStorage.ClientFinancialOverviewOrder?.TryGetValue(ClientFinancialOverviewType, out var saved) == true)
                rows = rows.OrderBy(o => saved.TryGetValue(o, out var order) ? order : int.MaxValue).ToList();

            // Visibility is worked out after sorting, so a saved order decides which rows fall
            // before the separator.
            var notVisibleSeparator = rows.IndexOf(ClientFinancialOverviewOptionType.NotVisibleSeparator);
            // Each row's order is its final index. A row is visible only from
            // IndexOfFirstVisibleOption up to, but not including, the not-visible separator.
            return rows.Select((o, i) => (IClientFinancialOverviewOption)new ClientFinancialOverviewOption(TextOf(o), i, o)
            {
                IsVisible = i >= ClientFinancialOverviewConstants.IndexOfFirstVisibleOption && i < notVisibleSeparator
            }).ToList();
        }

        /// <summary>
        /// Layout rows get fixed text, and all other options use the subclass text.
        /// </summary>
        private string TextOf(ClientFinancialOverviewOptionType optionType) => optionType switch
        {
            ClientFinancialOverviewOptionType.Empty => EmptyTextToKeepLabelHeight,
            ClientFinancialOverviewOptionType.VisibleSeparator => VisibleSeparatorText,
            ClientFinancialOverviewOptionType.NotVisibleSeparator => NotVisibleSeparatorText,
            _ => GetClientFinancialOverviewText(optionType)
        };
    }
}
