/*
 * Whether feedback content is empty; Empty is the default zero value.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary.States
{
  public enum FeedbackContentState
  {
    Empty,
    NotEmpty
  }
}
