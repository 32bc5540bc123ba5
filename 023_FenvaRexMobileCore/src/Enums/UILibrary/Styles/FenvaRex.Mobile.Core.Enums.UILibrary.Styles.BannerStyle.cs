/*
 * Banner styles: alert or error, each in a standard form and a mini trade form.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary.Styles
{
  public enum BannerStyle
  {
    Alert,
    Error,
    MiniTradeAlert,
    MiniTradeError
  }
}
