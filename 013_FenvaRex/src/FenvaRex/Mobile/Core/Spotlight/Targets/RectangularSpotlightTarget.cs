using FenvaRex.Mobile.Core.PresentationObjects.Spotlight.Interfaces;
using FenvaRex.Mobile.Core.Schemes.Common;
using FenvaRex.Mobile.Core.Spotlight.Targets.Abstractions;
using System;

namespace FenvaRex.Mobile.Core.Spotlight.Targets
{
    public class RectangularSpotlightTarget : SpotlightTarget
    {
        private const int CornerRadius = 4;

        private float _widthAnimationStep;
        private float _heightAnimationStep;
        private float _cornerRadiusAnimationStep;

        public float CurrentHeight { get; private set; }

        public float CurrentWidth { get; private set; }

        public float CurrentCornerRadius { get; private set; }

        public override void IncreaseDimensionsByAnimValues()
        {
            CurrentWidth += _widthAnimationStep;
            CurrentHeight += _heightAnimationStep;
            CurrentCornerRadius += _cornerRadiusAnimationStep;
        }

        public override void DecreaseDimensionsByAnimValues()
        {
            CurrentWidth -= _widthAnimationStep;
            CurrentHeight -= _heightAnimationStep;
            CurrentCornerRadius -= _cornerRadiusAnimationStep;
        }

        public override void SetAnimValues(TimeSpan duration)
        {
            var durationInMs = (float)(duration.TotalSeconds * 1000);
            var frameCount = durationInMs / FrameInterval;

            _widthAnimationStep = Width / frameCount;
            _heightAnimationStep = Height / frameCount;
            _cornerRadiusAnimationStep = CornerRadius / frameCount;
            AlphaAnimationStep = 1 / frameCount;
        }
    }
}
