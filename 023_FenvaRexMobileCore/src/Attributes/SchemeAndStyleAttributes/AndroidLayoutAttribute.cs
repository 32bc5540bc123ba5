/*
 * Tags a code element with a layout name that is read back through Name.
 */
using System;

namespace FenvaRex.Mobile.Core.Attributes.SchemeAndStyleAttributes
{
    public class AndroidLayoutAttribute : Attribute
    {
        private readonly string _name;
        public string Name => _name;

        public AndroidLayoutAttribute(string name)
        {
            _name = name;
        }
    }
}
