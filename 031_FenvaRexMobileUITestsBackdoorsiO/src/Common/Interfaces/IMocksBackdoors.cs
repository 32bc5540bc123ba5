namespace FenvaRex.Mobile.UITests.Backdoors.Common.Interfaces
{
    /// <summary>The UI tests' backdoor into the app's mock mode.</summary>
    public interface IMocksBackdoors
    {
    }
}
