/*
 * Adds a settable tags presentation object to the base markets view model.
 */
using SOLRIRO.Markets.Application.PresentationObjects;

namespace SOLRIRO.Markets.Application.ViewModels.Interfaces;

public interface IMarketsSearchTagsViewModel : IMarketsViewModelBase
{
    MarketSearchTagsPO TagsPO { get; set; }
}
