using System;

namespace FenvaRex.Mobile.Core.Attributes
{
    /// <summary>Localization key of the tab bar title of a view model shown as a tab.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TabBarTitleAttribute : Attribute
    {
        public TabBarTitleAttribute(string titleKey)
        {
            TitleKey = titleKey;
        }

        public string TitleKey { get; }
    }
}
