/*
 * Settable options for opening a web browser view: a title, a URL and an optional async close
 * callback that returns a boolean.
 */
using System;
using System.Threading.Tasks;

namespace FenvaRex.Mobile.Core.NavigationParams
{
    public class WebBrowserPrepareParams
    {
        public string Title { get; set; }

        public string Url { get; set; }

        public Func<Task<bool>> CustomCloseFunc { get; set; }
    }
}
