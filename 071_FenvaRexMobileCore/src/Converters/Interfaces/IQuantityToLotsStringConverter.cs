/*
 * Declares a conversion from a decimal quantity to a lots string.
 */
namespace FenvaRex.Mobile.Core.Converters.Interfaces
{
    public interface IQuantityToLotsStringConverter
    {
        string Convert(decimal quantity);
    }
}
