/*
 * Base presentation object for a web-view tab tied to one market. It holds the market, a title, a
 * selection flag and a URL, and raises a property change notification only when a value really
 * changes. Initialize runs the subclass's PrepareUrl inside a task made by the injected task
 * factory and stores the result in Url, so a bound view sees the URL once it is ready. Two flags
 * stop Initialize from starting another preparation while one is awaited or after one has
 * finished.
 */
using System;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Market.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using SOLRIRO.Shared.Abstractions.Factories;
using _TaskFactory = SOLRIRO.Shared.Abstractions.Factories.TaskFactory;

namespace FenvaRex.Mobile.Core.PresentationObjects.Market.Overview {
    public abstract class MarketDetailsWebViewPOBase : POBase, IMarketDetailsWebViewPO { 
        #region Members

        private readonly _TaskFactory _taskFactory;

        /// <summary>
        /// _initializing is true while PrepareUrl is awaited; _initialized stays true once Url is
        /// set, after which Initialize does nothing.
        /// </summary>
        private bool _initializing;
        private bool _initialized;

        private string? _title;
        private bool _selected;
        private string? _url;

        #endregion

        #region Constructors

        protected MarketDetailsWebViewPOBase(
            IMarket market,
            _TaskFactory taskFactory
        ) {
            _taskFactory = taskFactory;
            
            Market = market;
        }

        #endregion

        #region Properties

        public string? Title {
            get => _title;
            
            protected set {
                // The comparison is ordinal, so an identical string, or null over null, raises no
                // notification.
                if (string.Equals(_title, value, StringComparison.Ordinal)) {
                    return;
                }

                _title = value;
                RaisePropertyChanged();
            }
        }

        public bool Selected {
            get => _selected;
            set {
                if (_selected == value) {
                    return;
                }

                _selected = value;
                RaisePropertyChanged();
            }
        }

        public string? Url {
            get => _url;

            private set {
                if (string.Equals(_url, value, StringComparison.Ordinal)) {
                    return;
                }

                _url = value;
                RaisePropertyChanged();
            }
        }

        public IMarket Market { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Returns before the URL is ready; the work runs in the task from CreateAndRun, and the
        /// view learns the result through the Url change notification.
        /// </summary>
        public void Initialize() {
            if (_initialized || _initializing) {
                return;
            }

            _taskFactory.CreateAndRun(async () => {
                _initializing = true;
                
                Url = await PrepareUrl();
                
                _initializing = false;
                _initialized = true;
            });
        }

        /// <summary>
        /// Subclasses build the URL text here; Initialize assigns the awaited result to Url.
        /// </summary>
        protected abstract Task<string> PrepareUrl();

        #endregion
    }
}
