using System;

namespace FenvaRex.Mobile.Core.Attributes.SchemeAndStyleAttributes
{
    /// <summary>Names the Android layout value that a scheme property takes on Android.</summary>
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
