/*
 * Base for animated spotlight cut-outs, holding the center, the step model and an alpha that fades
 * between 0 and 1. Subclasses supply the shape, its sizes and the per-frame steps computed in
 * SetAnimValues. Each call to Increase or Decrease advances one frame, and the subclass override
 * adds its shape change on top of the base alpha change.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Spotlight.Interfaces;
using FenvaRex.Mobile.Core.Schemes.Common;
using FenvaRex.Mobile.Core.Spotlight.Targets.Interfaces;
using System;

namespace FenvaRex.Mobile.Core.Spotlight.Targets.Abstractions
{
    public abstract class SpotlightTarget : ISpotlightTarget
    {
        private readonly CiPoint _center;

        /// <summary>
        /// Milliseconds per frame at 60 frames per second (1000 / 60); subclasses divide durations
        /// by it to size their steps.
        /// </summary>
        public const float FrameInterval = 16.6667f;

        private float _targetAlpha;

        private readonly ISpotlightPO _spotlightPO;

        private float _height;
        private float _width;
        private float _alphaAnimationStep;

        public SpotlightTarget(CiPoint center, ISpotlightPO spotlightPO)
        {
            _center = center;
            _spotlightPO = spotlightPO;
            _targetAlpha = 1;
        }

        public CiPoint Center => _center;

        public float Alpha { get; private set; }
        public float TopY { get; } = 31;
        public float BottomY { get; } = 31;

        public ISpotlightPO SpotlightPO => _spotlightPO;

        protected float Height { get => _height; set => _height = value; }

        protected float Width { get => _width; set => _width = value; }

        protected float AlphaAnimationStep { set => _alphaAnimationStep = value; }

        public abstract bool IsAnimationClosing();

        public abstract bool IsAnimationOpening();

        public abstract bool AreDimensionsHigherThanZero();

        public abstract void SetAnimValues(TimeSpan duration);

        public virtual void IncreaseDimensionsByAnimValues()
        {
            // Clamped at _targetAlpha, which is 1, so a step that overshoots on the last frame
            // ends exactly at full opacity.
            Alpha = Math.Min(Alpha + _alphaAnimationStep, _targetAlpha);
        }

        public virtual void DecreaseDimensionsByAnimValues()
        {
            // Clamped at 0 in the same way when fading out.
            Alpha = Math.Max(Alpha - _alphaAnimationStep, 0);
        }
    }
}
