namespace FenvaRex.Mobile.Core.Interfaces
{
    /// <summary>A transaction screen whose transaction can carry a stop loss.</summary>
    public interface ITransactionPropertiesWithStopLoss
    {
    }
}
