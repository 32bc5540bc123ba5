namespace FenvaRex.Mobile.Core.Schemes.Snackbars
{
   public class SnackbarColorScheme
   {
      #region Instance Members

      private string _foregroundColorKey;
      private string _backgroundColorKey;
      private string _shadowColorKey;

      #endregion

      #region Properties

      public string ForegroundColorKey { set => _foregroundColorKey = value; }
      public string BackgroundColorKey { set => _backgroundColorKey = value; }
      public string ShadowColorKey { set => _shadowColorKey = value; }

      #endregion
   }
}
