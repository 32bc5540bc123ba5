/*
 * Attribute that holds one style name string, set once in the constructor and read back through
 * Name.
 */
using System;

namespace FenvaRex.Mobile.Core.Attributes.SchemeAndStyleAttributes
{
    public class CustomStyleNameAttribute : Attribute
    {
        private readonly string _name;
        public string Name => _name;

        public CustomStyleNameAttribute(string name)
        {
            _name = name;
        }
    }
}
