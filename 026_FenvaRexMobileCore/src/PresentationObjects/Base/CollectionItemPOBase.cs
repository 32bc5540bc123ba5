/*
 * Base for selectable list presentation objects. Title is null unless a subclass overrides it, and
 * Selected is stored through the base class's SetPropertyValue.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;

namespace FenvaRex.Mobile.Core.PresentationObjects.Base
{
    public abstract class CollectionItemPOBase : POBase, ICollectionItem
    {
        private bool _selected;

        public virtual string Title { get; }

        public bool Selected
        {
            get => _selected;
            set => SetPropertyValue(ref _selected, value);
        }
    }
}
