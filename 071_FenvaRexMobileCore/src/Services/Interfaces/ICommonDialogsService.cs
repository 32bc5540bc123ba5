using System.Threading.Tasks;

namespace FenvaRex.Mobile.Core.Services.Interfaces
{
    public interface ICommonDialogsService
    {
        /// <summary>Shows a message with a single acknowledging button and completes when it is dismissed.</summary>
        Task ShowInfoDialog(string title, string message);
    }
}
