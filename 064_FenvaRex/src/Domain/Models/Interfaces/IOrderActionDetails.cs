namespace FenvaRex.Domain.Models.Interfaces
{
    public interface IOrderActionDetails
    {
        decimal ProfitAndLoss { get; }
    }
}
