/*
 * Contract for one action sheet entry: an id, a title and an asynchronous callback to run.
 */
namespace FenvaRex.Mobile.Core.Common.Interfaces
{
  public interface IActionSheetOption
  {
    int Id { get; }

    string Title { get; }

    System.Func<System.Threading.Tasks.Task> Action { get; }
  }
}
