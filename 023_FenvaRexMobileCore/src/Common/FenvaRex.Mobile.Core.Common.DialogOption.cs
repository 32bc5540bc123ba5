namespace FenvaRex.Mobile.Core.Common
{
  public enum DialogOption
  {
    First,
    Second,

    Canceled,

    Ok = First
  }
}
