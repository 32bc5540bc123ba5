using System;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Common.Interfaces;

namespace FenvaRex.Mobile.Core.Common
{
    public class ActionSheetOption : IActionSheetOption
    {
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

        /// <summary>Name of the colour resource the title is shown in.</summary>
        public string TitleColor { get; }
    }
}
