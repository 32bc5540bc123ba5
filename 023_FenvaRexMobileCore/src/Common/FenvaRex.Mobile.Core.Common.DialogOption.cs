/*
 * Dialog outcomes: First, Second and Canceled, with Option1, Ok, OK, One and FirstButton all equal
 * to First.
 */
namespace FenvaRex.Mobile.Core.Common
{
  public enum DialogOption
  {
    First,
    Second,

    Canceled,
    Option1 = First,
    Ok = First,
    OK = First,
    One = First,
    FirstButton = First
  }
}
