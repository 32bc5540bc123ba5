/*
 * Describes how a badge is drawn: background and foreground color keys, a diameter, and a font
 * size looked up per badge string. NoneBadgeScheme overrides the getters to report a zero diameter
 * and a null background key, whatever the inherited fields hold.
 */
namespace FenvaRex.Mobile.Core.Schemes.Buttons
{
    public class BadgeScheme
    {
        public static readonly BadgeScheme None;
        public static readonly BadgeScheme Default;

        private string backgroundColorKey;
        private string foregroundColorKey;
        private int diameter;
        private readonly BadgeFontSize fontSize;

        public virtual string BackgroundColorKey { get => backgroundColorKey; set { } }

        public virtual string ForegroundColorKey { set { } }

        public virtual int Diameter { get => diameter; set { } }

        public virtual BadgeFontSize FontSize { get; }

        /// <summary>
        /// Subclass whose overrides replace the inherited getters with default values.
        /// </summary>
        private class NoneBadgeScheme : BadgeScheme
        {
            private readonly string colorKeyAlwaysBlack;

            public NoneBadgeScheme()
                : base()
            {
            }

            /// <summary>
            /// Reports 0 instead of reading the diameter field.
            /// </summary>
            public override int Diameter { get => default; }

            public override string BackgroundColorKey { get => default; }

            public override string ForegroundColorKey { set { } }
        }

        public class BadgeFontSize
        {
            /// <summary>
            /// Maps a badge string to a font size; this base indexer returns 0 for any key.
            /// </summary>
            public virtual int this[string badge] { get => default; }
        }
    }
}
