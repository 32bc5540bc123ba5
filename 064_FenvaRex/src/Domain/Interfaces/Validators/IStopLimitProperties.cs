namespace FenvaRex.Domain.Interfaces.Validators
{
    public interface IStopLimitProperties
    {
        decimal? Quantity { get; }

        bool ShouldValidate { get; }
    }
}
