/*
 * Declares preformatted simulation strings for available funds, margin required and pip/point
 * value, plus a forex-market flag, on top of a text source.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace FenvaRex.Mobile.Core.Interfaces
{
    public interface ITradeSimulationFormattedValues: ITextSourceHolder
    {
        string AvailableFormatted { get; }
        string MarginRequiredTitle { get; }
        string MarginRequiredFormatted { get; }
        string PipPointFormatted { get; }
        bool IsForexMarket { get; }
    }
}
