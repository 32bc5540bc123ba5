/*
 * Attribute that holds one name string, set once in the constructor and read back through Name.
 */
using System;

namespace FenvaRex.Mobile.Core.Attributes.SchemeAndStyleAttributes
{
    public class CustomAndroidAttrNameAttribute : Attribute
    {
        private readonly string _name;
        public string Name => _name;

        public CustomAndroidAttrNameAttribute(string name)
        {
            _name = name;
        }
    }
}
