using System;

namespace FenvaRex.Mobile.Core.Attributes
{
    /// <summary>Localization key of a view model's title.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TitleAttribute : Attribute
    {
        public TitleAttribute(string titleKey)
        {
            TitleKey = titleKey;
        }

        public string TitleKey { get; }
    }
}
