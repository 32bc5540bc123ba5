/*
 * Backs a search bar. It holds the validation function, the search command and the typed text, and
 * each one raises a property change only when its value really changes. The placeholder text is
 * looked up by translation id.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using MvvmCross.Commands;
using System;

namespace SOLRIRO.Markets.Application.PresentationObjects
{
    public class SearchBarPO : POBase
    {
        private readonly string _placeholderTranslationId;
        private Func<string, bool> _searchValidationAction;
        private IMvxCommand<string> _search;
        private string _searchedText;

        public SearchBarPO(string placeholderTranslationId, Func<string, bool> searchValidationAction,
            IMvxCommand<string> search)
        {
            _placeholderTranslationId = placeholderTranslationId;
            SearchValidationAction = searchValidationAction;
            Search = search;
        }

        public Func<string, bool> SearchValidationAction
        {
            get => _searchValidationAction;
            set
            {
                // Delegate equality compares target and method, so assigning an equivalent
                // delegate raises no change.
                if (Equals(_searchValidationAction, value))
                {
                    return;
                }

                _searchValidationAction = value;
                RaisePropertyChanged(() => SearchValidationAction);
            }
        }

        public IMvxCommand<string> Search
        {
            get => _search;
            set
            {
                if (Equals(_search, value))
                {
                    return;
                }

                _search = value;
                RaisePropertyChanged(() => Search);
            }
        }

        public string SearchedText
        {
            get => _searchedText;
            set
            {
                // The comparison is ordinal, so a change of case alone, such as "abc" to "ABC",
                // counts as a change and is notified.
                if (string.Equals(_searchedText, value, StringComparison.Ordinal))
                {
                    return;
                }

                _searchedText = value;
                RaisePropertyChanged(() => SearchedText);
            }
        }

        /// <summary>
        /// This is looked up on every read, and nothing raises a change notification for it.
        /// </summary>
        public string SearchPlaceholder => LocalizationProvider[_placeholderTranslationId];
    }
}
