/*
 * Describes a spotlight target with a centre point, alpha, vertical bounds and its presentation
 * object. It also offers checks for opening and closing animation, and methods that set animation
 * values for a duration and grow or shrink its dimensions by them.
 */
using System;
using FenvaRex.Mobile.Core.PresentationObjects.Spotlight.Interfaces;
using FenvaRex.Mobile.Core.Schemes.Common;

namespace FenvaRex.Mobile.Core.Spotlight.Targets.Interfaces
{
    public interface ISpotlightTarget
    {
        CiPoint Center { get; }
        float Alpha { get; }
        float TopY { get; }
        float BottomY { get; }
        ISpotlightPO SpotlightPO { get; }
        bool IsAnimationClosing();
        bool IsAnimationOpening();
        bool AreDimensionsHigherThanZero();
        void SetAnimValues(TimeSpan duration);
        void IncreaseDimensionsByAnimValues();
        void DecreaseDimensionsByAnimValues();
    }
}
