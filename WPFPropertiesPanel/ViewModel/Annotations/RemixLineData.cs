/*
 * Holds, for each CalloutStyle, the line ends and stroke styles a remix line offers, and works out
 * which of them are available when callouts of several styles are selected together. RemixLineData
 * supplies the static tables. RemixLineDataIntersectionResolver intersects the lists for every
 * style in the selection, so only options common to all of them remain.
 */
using InteropDependencies.Annotations;
using InteropDependencies.PropertiesPanel;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using WPFCommonFiles.DataTypes;

namespace WPFPropertiesPanel.ViewModel.Annotations
{
    [ExcludeFromCodeCoverage]
    public static class RemixLineData
    {
        /// <summary>
        /// Groups of property types for a remix line: three colour types and, below, three style
        /// types.
        /// </summary>
        public static IEnumerable<PropertyType> ColorPropertyTypes { get; }
            = new List<PropertyType> { PropertyType.RemixBorder, PropertyType.RemixTrimEndColor, PropertyType.RemixArrowHeadColor };

        public static IEnumerable<PropertyType> StylePropertyTypes { get; }
            = new List<PropertyType> { PropertyType.RemixArrowHeadStyle, PropertyType.RemixTrimEndStyle, PropertyType.RemixStrokeStyle };

        /// <summary>
        /// Static initializers run in textual order, so these lists must stay above LineEnds. If
        /// they were moved below it, the dictionary would be filled with nulls.
        /// </summary>
        private static IEnumerable<RemixLineEnds> _urbanLineEnds { get; }
            = new List<RemixLineEnds> { RemixLineEnds.None, RemixLineEnds.Triangle, RemixLineEnds.CustomArrow, RemixLineEnds.Square, RemixLineEnds.Circle };

        private static IEnumerable<RemixLineEnds> _basicLineEnds
            = new List<RemixLineEnds> { RemixLineEnds.None, RemixLineEnds.Triangle, RemixLineEnds.CustomArrow, RemixLineEnds.Square, RemixLineEnds.Bar };

        private static IEnumerable<RemixLineEnds> _abstractLineEnds { get; }
            = new List<RemixLineEnds> { RemixLineEnds.None, RemixLineEnds.Triangle, RemixLineEnds.CustomArrow, RemixLineEnds.Bar, RemixLineEnds.Open };

        private static IEnumerable<RemixLineEnds> _boldLineEnds =
            new List<RemixLineEnds> { RemixLineEnds.None, RemixLineEnds.Triangle, RemixLineEnds.CustomArrow, RemixLineEnds.ThickSquare};

        /// <summary>
        /// Basic and Mixed share one list instance. A style missing from this dictionary makes the
        /// resolver's indexer throw KeyNotFoundException.
        /// </summary>
        public static Dictionary<CalloutStyle, IEnumerable<RemixLineEnds>> LineEnds { get; } =
            new Dictionary<CalloutStyle, IEnumerable<RemixLineEnds>>() {
                [CalloutStyle.Basic] = _basicLineEnds,
                [CalloutStyle.Mixed] = _basicLineEnds,
                [CalloutStyle.Urban] = _urbanLineEnds,
                [CalloutStyle.Bold] = _boldLineEnds,
                [CalloutStyle.Abstract] = _abstractLineEnds };

        
        public static IEnumerable<RemixCalloutStrokeStyle> RemixDefaultLineStyles { get; }
            = new List<RemixCalloutStrokeStyle> { RemixCalloutStrokeStyle.LineSolid, RemixCalloutStrokeStyle.LineDashed, RemixCalloutStrokeStyle.LineDotted };

        private static IEnumerable<RemixCalloutStrokeStyle> _boldLineStyles
            = new List<RemixCalloutStrokeStyle> { RemixCalloutStrokeStyle.LineSolid, RemixCalloutStrokeStyle.LineDashed, RemixCalloutStrokeStyle.LineThickDash};

        private static IEnumerable<RemixCalloutStrokeStyle> _abstractLineStyles 
            = new List<RemixCalloutStrokeStyle> { RemixCalloutStrokeStyle.LineSolid, RemixCalloutStrokeStyle.LineDashed, RemixCalloutStrokeStyle.LineParallel };


        /// <summary>
        /// The same ordering rule applies: RemixDefaultLineStyles and the private lists must be
        /// declared before this dictionary. Basic, Mixed and Urban share the default list.
        /// </summary>
        public static Dictionary<CalloutStyle, IEnumerable<RemixCalloutStrokeStyle>> StrokeStyles { get; } =
            new Dictionary<CalloutStyle, IEnumerable<RemixCalloutStrokeStyle>>()
            {
                [CalloutStyle.Basic] = RemixDefaultLineStyles,
                [CalloutStyle.Mixed] = RemixDefaultLineStyles,
                [CalloutStyle.Urban] = RemixDefaultLineStyles,
                [CalloutStyle.Bold] = _boldLineStyles,
                [CalloutStyle.Abstract] = _abstractLineStyles
            };
    }


    public static class RemixLineDataIntersectionResolver
    {
        /// <summary>
        /// Starts from the first style's list and narrows it by each style in turn, including the
        /// first again, so the result keeps the first list's order. Example: Bold and Abstract give
        /// LineSolid and LineDashed. An empty styles list returns an empty list.
        /// </summary>
        public static IEnumerable<RemixCalloutStrokeStyle> GetAvailableRemixStrokeStyles(List<CalloutStyle> styles)
        {
            IEnumerable<RemixCalloutStrokeStyle> styleList = new List<RemixCalloutStrokeStyle>();
            if (styles.Count > 0)
                styleList = RemixLineData.StrokeStyles[styles.First()];

            foreach (var style in styles)
            {
                // A new list is built on each pass, so the result is a concrete list and not a
                // chain of deferred Intersect queries over the tables.
                styleList = new List<RemixCalloutStrokeStyle>(styleList.Intersect(RemixLineData.StrokeStyles[style]));
            }
            return styleList;
        }

        /// <summary>
        /// Same intersection for line ends. Basic with Abstract yields None, Triangle, CustomArrow
        /// and Bar; adding Bold drops Bar, leaving None, Triangle and CustomArrow.
        /// </summary>
        public static IEnumerable<RemixLineEnds> GetAvailableRemixLineEnds(List<CalloutStyle> styles)
        { 
            IEnumerable<RemixLineEnds> ends = new List<RemixLineEnds>();
            if (styles.Count > 0)
                ends = RemixLineData.LineEnds[styles.First()];

            foreach(var style in styles)
            {  
                ends = new List<RemixLineEnds>(ends.Intersect(RemixLineData.LineEnds[style]));
            }
            return ends;
        }
    }
}
