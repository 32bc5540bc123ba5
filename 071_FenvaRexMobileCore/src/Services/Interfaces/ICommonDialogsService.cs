/*
 * Contract for showing a simple titled information dialog asynchronously.
 */
using System.Threading.Tasks;

namespace FenvaRex.Mobile.Core.Services.Interfaces
{
    public interface ICommonDialogsService
    {
        Task ShowInfoDialog(string title, string message);
    }
}
