namespace FenvaRex.Mobile.Core.Interfaces
{
    public interface ITransactionPropertiesWithStopLoss
    {
    }
}
