/*
 * Marker attribute with no members, so only its presence on a class matters.
 */
using System;

namespace FenvaRex.Mobile.Core.Attributes.SchemeAndStyleAttributes
{
    public class DoNotUseAsStylePrefixAttribute : Attribute
    {
    }
}
