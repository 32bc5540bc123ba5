/*
 * A circular cut-out whose radius grows and shrinks alongside the base alpha fade.
 */
using System;
using FenvaRex.Mobile.Core.PresentationObjects.Spotlight.Interfaces;
using FenvaRex.Mobile.Core.Schemes.Common;
using FenvaRex.Mobile.Core.Spotlight.Targets.Abstractions;

namespace FenvaRex.Mobile.Core.Spotlight.Targets
{
    public class CircularSpotlightTarget : SpotlightTarget
    {
        private readonly float _radius;

        public CircularSpotlightTarget(CiPoint center, float radius, ISpotlightPO spotlightPO) : base(center, spotlightPO)
        {
            _radius = radius;
            // Starts at full radius, so IsAnimationOpening stays false until the radius has been
            // decreased.
            CurrentRadius = radius;
        }

        public float CurrentRadius { get; private set; }

        public override bool IsAnimationClosing() => CurrentRadius > 0;

        public override bool IsAnimationOpening() => CurrentRadius < _radius;

        public override bool AreDimensionsHigherThanZero() => CurrentRadius > 0;

        private float _animationStep;
        public override void SetAnimValues(TimeSpan duration)
        {
            // Both steps are per frame: the rate per second times 16.6667 / 1000. For radius 50
            // over 0.5 s, 50 / 0.5 = 100 per second, which is about 1.667 per frame, reaching 50
            // in 30 frames; alpha moves about 0.0333 per frame. A zero duration divides by zero
            // and gives infinite steps.
            _animationStep = _radius / (float)duration.TotalSeconds * FrameInterval / 1000;
            AlphaAnimationStep = 1 / (float)duration.TotalSeconds * FrameInterval / 1000;
        }

        public override void IncreaseDimensionsByAnimValues()
        {
            base.IncreaseDimensionsByAnimValues();
            CurrentRadius += _animationStep;
        }

        public override void DecreaseDimensionsByAnimValues()
        {
            base.DecreaseDimensionsByAnimValues();
            CurrentRadius -= _animationStep;
        }
    }
}
