/*
 * Immutable badge state built only through two private constructors: one sets visibility and a
 * number, the other sets text content and marks HasContent true.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.PresentationObjects.UILibrary.Interfaces;

namespace FenvaRex.Mobile.Core.PresentationObjects.UILibrary
{
    public class BadgePO : IBadgePO
    {
        private readonly long _number;
        private readonly bool _shouldMakeVisible;
        private readonly bool _hasContent;
        private readonly string _content;

        /// <summary>
        /// Inclusive bounds of 1 and 99 for badge numbers.
        /// </summary>
        public const int BadgeMinNumber = 1;
        public const int BadgeMaxNumber = 99;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private BadgePO(bool isVisible, long number)
        {
            _shouldMakeVisible = isVisible;
            _number = number;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private BadgePO(string content)
        {
            // The content form leaves _shouldMakeVisible at its default, so IsVisible reads false
            // for content badges.
            _hasContent = true;
            _content = content;
        }

        public bool IsVisible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _shouldMakeVisible;
        }

        public bool HasContent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _hasContent;
        }

        public string Content
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _content;
        }
    }
}
