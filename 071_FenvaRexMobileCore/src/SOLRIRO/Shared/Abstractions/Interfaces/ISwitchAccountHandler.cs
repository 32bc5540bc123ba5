using System.Threading.Tasks;

namespace SOLRIRO.Shared.Abstractions.Interfaces
{
    /// <summary>Reacts when the user switches to another trading account.</summary>
    public interface ISwitchAccountHandler
    {
        Task OnAccountSwitched();
    }
}
