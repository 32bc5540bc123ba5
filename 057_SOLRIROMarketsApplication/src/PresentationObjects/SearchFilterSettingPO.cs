/*
 * One row of the search filter settings list. It records whether a filter is in use, its display
 * title and the SearchFilters key it stands for, and each raises a property change only on a real
 * change.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace SOLRIRO.Markets.Application.PresentationObjects
{
    public class SearchFilterSettingPO : POBase
    {
        private bool _use;
        private string _title;
        private SearchFilters _key;

        public SearchFilterSettingPO(bool use, string title, SearchFilters key)
        {
            // These go through the setters, so values equal to the field defaults (false, null,
            // the default key) raise no notification.
            Use = use;
            Title = title;
            Key = key;
        }

        public bool Use
        {
            get => _use;
            set
            {
                if (_use == value)
                {
                    return;
                }

                _use = value;
                RaisePropertyChanged(() => Use);
            }
        }

        public string Title
        {
            get => _title;
            set
            {
                // The static string.Equals is ordinal and handles null, so setting null over null
                // is ignored.
                if (string.Equals(_title, value))
                {
                    return; 
                }

                _title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        public SearchFilters Key
        {
            get => _key;
            set
            {
                if (_key == value)
                {
                    return;
                }

                _key = value;
                RaisePropertyChanged(() => Key);
            }
        }
    }
}
