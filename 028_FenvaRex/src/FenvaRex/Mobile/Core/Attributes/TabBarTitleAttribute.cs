/*
 * Class attribute that holds a tab bar title key, stored as given; it is not a translated text.
 */
using System;

namespace FenvaRex.Mobile.Core.Attributes
{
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
