using System;
using System.Collections.Generic;
using System.Linq;

namespace WPFCommonFiles.DataTypes
{
    /// <summary>
    /// Names of the remix callout shapes, which double as their callout file names, and the
    /// strings the editor stores fill and stroke styles as.
    /// </summary>
    public static class CalloutConverter
    {
        public const string RemixSpeechBubble1 = "RemixSpeechBubble1";
        public const string RemixSpeechBubble2 = "RemixSpeechBubble2";
        public const string RemixThoughtBubble1 = "RemixThoughtBubble1";
        public const string RemixThoughtBubble2 = "RemixThoughtBubble2";
        public const string RemixTextArrow1 = "RemixTextArrow1";
        public const string RemixTextArrow2 = "RemixTextArrow2";
        public const string RemixTextRectangle = "RemixTextRectangle";
        public const string RemixEllipse = "RemixEllipse";
        public const string RemixStar = "RemixStar";
        public const string RemixRectangle = "RemixRectangle";
        public const string RemixOctagon = "RemixOctagon";
        public const string RemixTriangle = "RemixTriangle";

        private static readonly string[] _remixShapes =
        {
            RemixSpeechBubble1, RemixSpeechBubble2, RemixThoughtBubble1, RemixThoughtBubble2, RemixTextArrow1, RemixTextArrow2,
            RemixTextRectangle, RemixEllipse, RemixStar, RemixRectangle, RemixOctagon, RemixTriangle
        };

        public static IReadOnlyDictionary<string, string> RemixCalloutShapeToFileMap { get; } =
            _remixShapes.ToDictionary(shape => shape);

        public static IReadOnlyDictionary<string, string> RemixCalloutFileToShapeMap { get; } =
            RemixCalloutShapeToFileMap.ToDictionary(pair => pair.Value, pair => pair.Key);

        public static string FillStyleToString(RemixCalloutFillStyle fillStyle) => fillStyle.ToString().ToLowerInvariant();

        /// <summary>
        /// An empty or unknown string, as a mixed selection sends, gives Solid.
        /// </summary>
        public static RemixCalloutFillStyle StringToFillStyle(string fillStyle) =>
            Enum.TryParse(fillStyle, true, out RemixCalloutFillStyle style) ? style : RemixCalloutFillStyle.Solid;

        public static string StrokeStyleToString(RemixCalloutStrokeStyle strokeStyle) => strokeStyle.ToString().ToLowerInvariant();

        /// <summary>
        /// An empty or unknown string gives Solid.
        /// </summary>
        public static RemixCalloutStrokeStyle StringToStrokeStyle(string strokeStyle) =>
            Enum.TryParse(strokeStyle, true, out RemixCalloutStrokeStyle style) ? style : RemixCalloutStrokeStyle.Solid;
    }
}
