/*
 * Price label states; Active, not Inactive, is the default zero value.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary.States.PriceLabel
{
  public enum PriceLabelState
  {
    Active,
    Inactive
  }
}
