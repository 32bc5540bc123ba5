/*
 * Interface with no members; implementing types share only this type.
 */
namespace FenvaRex.Mobile.UITests.Backdoors.Common.Interfaces
{
    public interface IMocksBackdoors
    {
    }
}
