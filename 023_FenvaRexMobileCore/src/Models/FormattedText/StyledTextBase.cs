/*
 * Abstract base for one styled text part. It holds a LabelStyle, a typed state value and a
 * dictionary of extra styled properties, while subclasses supply the content and its visibility.
 * Scheme calls GetLabelScheme on every read instead of storing a result.
 */
using FenvaRex.Mobile.Core.Enums.FormattedText;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Models.FormattedText.Interfaces;
using FenvaRex.Mobile.Core.Schemes.Labels;
using System.Collections.Generic;
using System.Linq;

namespace FenvaRex.Mobile.Core.Models.FormattedText
{
    public abstract partial class StyledTextBase<TState> : IStyledTextBase<TState>
    {
        private readonly IDictionary<StyledProperty, object> _styledProperties;

        protected StyledTextBase(LabelStyle style, TState state = default)
        {
            Style = style;
            State = state;
            _styledProperties = new Dictionary<StyledProperty, object>();
        }

        public LabelStyle Style { get; private set; }

        public abstract bool IsContentVisible { get; }

        public abstract string Content { get; }

        public abstract bool HasContent { get; }

        public LabelScheme Scheme => GetLabelScheme();

        public TState State { get; private set; }
        /// <summary>
        /// The non-generic interface sees the state boxed as object.
        /// </summary>
        object IStyledTextBase.State => State;

        public void SetStyledProperty<T>(StyledProperty property,
            T value)
        {
            // Setting a property again overwrites its earlier value.
            _styledProperties[property] = value;
        }

        public void SetStyledProperties(IList<(StyledProperty, object)> properties)
        {
            foreach (var (property, value) in properties)
            {
                _styledProperties[property] = value;
            }
        }

        public T GetStyledProperty<T>(StyledProperty property)
        {
            // Returns default when the property is missing or stored as another type. For example,
            // asking for an int when a string was stored gives 0.
            return _styledProperties.TryGetValue(property, out var value) && value is T typedValue ? typedValue : default;
        }

        public IList<(StyledProperty, object)> GetStyledProperties()
        {
            // Builds a new list each call, so changing the returned list does not change this
            // part.
            return _styledProperties.Select(pair => (pair.Key, pair.Value)).ToList();
        }

        public void UpdateState(object state)
        {
            // A null state, or a state of another type, is ignored and the old state is kept.
            if (state is TState typedState)
            {
                State = typedState;
            }
        }

        public void UpdateLabelStyle(LabelStyle labelStyle)
        {
            Style = labelStyle;
        }

        public abstract void UpdateText(string newText);
    }
}
