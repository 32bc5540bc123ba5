using System.Collections.Generic;
using JetBrains.Annotations;
using FenvaRex.Mobile.Core.Enums.FormattedText;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Schemes.Labels;

namespace FenvaRex.Mobile.Core.Models.FormattedText.Interfaces
{
    public interface IStyledTextBase
    {
        /// <summary>
        /// Label style
        /// </summary>
        LabelStyle Style { get; }

        /// <summary>
        /// Label scheme
        /// </summary>
        LabelScheme Scheme { get; }

        /// <summary>
        /// Indicates if any content was given
        /// </summary>
        bool HasContent { get; }

        /// <summary>
        /// Indicates if content is visible
        /// </summary>
        bool IsContentVisible { get; }

        /// <summary>
        /// Actual content 
        /// </summary>
        string Content { get; }

        /// <summary>
        /// State given as reference
        /// </summary>
        object State { get; }

        /// <summary>
        /// Setter for a single styled property
        /// </summary>
        /// <typeparam name="T">Whatever type fits style prop</typeparam>
        void SetStyledProperty<T>(StyledProperty property, T value);

        /// <summary>
        /// Getter for a single styled property
        /// </summary>
        /// <typeparam name="T">Whatever type fits style prop</typeparam>
        T GetStyledProperty<T>(StyledProperty property);

        /// <summary>
        /// Getter for all set styled properties
        /// </summary>
        IList<(StyledProperty, object)> GetStyledProperties();

        /// <summary>
        /// Setter for multiple styled properties
        /// </summary>
        void SetStyledProperties(IList<(StyledProperty, object)> properties);

        /// <summary>
        /// Setter for state overload
        /// </summary>
        void UpdateState(object state);

        /// <summary>
        /// Setter for <see cref="LabelStyle"/>
        /// </summary>
        void UpdateLabelStyle(LabelStyle labelStyle);

        /// <summary>
        /// Setter for <see cref="Content"/>
        /// </summary>
        /// <param name="newText">Text(Content) to be shown</param>
        void UpdateText([NotNull]string newText);
    }

    public interface IStyledTextBase<out TState> : IStyledTextBase
    {
        /// <summary>
        /// Text state in your own .NET type
        /// </summary>
        new TState State { get; }
    }
}
