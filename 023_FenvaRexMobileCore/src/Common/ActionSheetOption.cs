/*
 * Immutable option for an action sheet: an id, a title, a title color and an async action that may
 * be absent.
 */
using System;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Common.Interfaces;

namespace FenvaRex.Mobile.Core.Common
{
    public class ActionSheetOption : IActionSheetOption
    {
        /// <summary>
        /// Sets Action to null, so anything running an option must allow for one with no action.
        /// </summary>
        public ActionSheetOption(int id, string title, string titleColor)
            : this(id, title, null, titleColor)
        {
        }

        public ActionSheetOption(int id, string title, Func<Task> action, string titleColor)
        {
            Id = id;
            Title = title;
            Action = action;
            TitleColor = titleColor;
        }

        public int Id { get; }

        public string Title { get; }

        public Func<Task> Action { get; }

        public string TitleColor { get; }
    }
}
