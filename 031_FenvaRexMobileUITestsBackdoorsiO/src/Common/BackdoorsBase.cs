/*
 * Abstract base class that declares no members of its own.
 */
namespace FenvaRex.Mobile.UITests.Backdoors.Common
{
    public abstract class BackdoorsBase
    {
    }
}
