/*
 * Result of a shown dialog: which DialogOption was picked and whether its checkbox was ticked.
 */
using FenvaRex.Mobile.Core.Common;

using System.Runtime.CompilerServices;



namespace FenvaRex.Mobile.Core.Common.Interfaces
{
  public interface IDialogResult
  {
    DialogOption Option { get; }

    bool IsCheckboxChecked { get; }
  }
}
