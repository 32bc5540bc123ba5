using System;
using System.Threading.Tasks;

namespace FenvaRex.Mobile.Core.NavigationParams
{
    /// <summary>The page the browser screen shows and, if set, what closing it does instead of closing the screen.</summary>
    public class WebBrowserPrepareParams
    {
        public string Title { get; set; }

        public string Url { get; set; }

        public Func<Task<bool>> CustomCloseFunc { get; set; }
    }
}
