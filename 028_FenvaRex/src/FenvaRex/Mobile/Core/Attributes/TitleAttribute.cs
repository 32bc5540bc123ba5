/*
 * Class attribute that holds a title key, stored as given; it is not a translated text.
 */
using System;

namespace FenvaRex.Mobile.Core.Attributes
{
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
