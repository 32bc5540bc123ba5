/*
 * Holds the seven color names for a snackbar in private fields filled through set-only properties,
 * as done in the Schemes.Snackbar object initializer.
 */
namespace FenvaRex.Mobile.Core.Schemes.Snackbars
{
   public class SnackbarColorScheme
   {
      #region Instance Members

      private string _foregroundColorKey;
      private string _backgroundColorKey;
      private string _shadowColorKey;
      private string _alert;
      private string _warning;
      private string _info;
      private string _backToTheApp;

      #endregion

      #region Properties

      public string ForegroundColorKey { set => _foregroundColorKey = value; }
      public string BackgroundColorKey { set => _backgroundColorKey = value; }
      public string ShadowColorKey { set => _shadowColorKey = value; }
      /// <summary>
      /// Alert, Warning, Info and BackToTheApp are not set by the default snackbar entry, so their
      /// fields keep null there.
      /// </summary>
      public string Alert { set => _alert = value; }
      public string Warning { set => _warning = value; }
      public string Info { set => _info = value; }
      public string BackToTheApp { set => _backToTheApp = value; }

      #endregion
   }
}
