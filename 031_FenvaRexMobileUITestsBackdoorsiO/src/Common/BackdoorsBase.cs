namespace FenvaRex.Mobile.UITests.Backdoors.Common
{
    /// <summary>The base of the UI tests' backdoors (the entry points a UI test calls in the app).</summary>
    public abstract class BackdoorsBase
    {
    }
}
