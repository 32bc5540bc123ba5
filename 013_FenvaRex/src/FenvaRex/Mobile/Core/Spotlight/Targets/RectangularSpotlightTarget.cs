/*
 * A rectangular cut-out with rounded corners. Its width, height and corner radius grow from zero
 * toward their targets as the base alpha fades in, and shrink back on closing.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Spotlight.Interfaces;
using FenvaRex.Mobile.Core.Schemes.Common;
using FenvaRex.Mobile.Core.Spotlight.Targets.Abstractions;
using System;

namespace FenvaRex.Mobile.Core.Spotlight.Targets
{
    public class RectangularSpotlightTarget : SpotlightTarget
    {
        /// <summary>
        /// The target corner radius reached at the end of opening; it is animated like width and
        /// height.
        /// </summary>
        private const int CornerRadius = 4;

        private float _widthAnimationStep;
        private float _heightAnimationStep;
        private float _cornerRadiusAnimationStep;

        public RectangularSpotlightTarget(CiPoint center, float width, float height, ISpotlightPO spotlightPO) : base(center, spotlightPO)
        {
            Width = width;
            Height = height;
        }

        public float CurrentHeight { get; private set; }

        public float CurrentWidth { get; private set; }

        public float CurrentCornerRadius { get; private set; }

        /// <summary>
        /// Closing stops as soon as either side reaches zero, whereas opening continues until both
        /// sides reach their targets.
        /// </summary>
        public override bool IsAnimationClosing() => CurrentWidth > 0 && CurrentHeight > 0;

        public override bool IsAnimationOpening() => CurrentWidth < Width || CurrentHeight < Height;

        public override bool AreDimensionsHigherThanZero() => CurrentWidth > 0 && CurrentHeight > 0;

        public override void IncreaseDimensionsByAnimValues()
        {
            base.IncreaseDimensionsByAnimValues();
            CurrentWidth += _widthAnimationStep;
            CurrentHeight += _heightAnimationStep;
            CurrentCornerRadius += _cornerRadiusAnimationStep;
        }

        public override void DecreaseDimensionsByAnimValues()
        {
            base.DecreaseDimensionsByAnimValues();
            CurrentWidth -= _widthAnimationStep;
            CurrentHeight -= _heightAnimationStep;
            CurrentCornerRadius -= _cornerRadiusAnimationStep;
        }

        public override void SetAnimValues(TimeSpan duration)
        {
            // Each step is its target divided by the frame count. For 0.5 s, 500 / 16.6667 = 30
            // frames, so a 120 by 60 target steps 4 and 2 per frame, the corners about 0.133 and
            // alpha about 0.0333. Duration must be positive, because zero gives zero frames and
            // infinite or NaN steps.
            var durationInMs = (float)(duration.TotalSeconds * 1000);
            var frameCount = durationInMs / FrameInterval;

            _widthAnimationStep = Width / frameCount;
            _heightAnimationStep = Height / frameCount;
            _cornerRadiusAnimationStep = CornerRadius / frameCount;
            AlphaAnimationStep = 1 / frameCount;
        }
    }
}
