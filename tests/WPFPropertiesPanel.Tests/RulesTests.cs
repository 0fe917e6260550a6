/*
 * Unit tests for static helpers in the annotations namespace. They cover rounded numeric
 * comparison, ordered collection equality, the line options shared by several selected callout
 * styles, and string and file-name conversions for callout styles. No mocks are used. Each call is
 * checked against literal expected values.
 */
using System.Collections.Generic;
using System.Linq;
using WPFCommonFiles.DataTypes;
using WPFPropertiesPanel.ViewModel.Annotations;
using Xunit;

namespace WPFPropertiesPanel.Tests
{
    public class RulesTests
    {
        /// <summary>
        /// Both values are rounded to the given places before comparing. At 0 places, 99.6 and
        /// 100.4 both give 100, while 100.4 and 100.6 give 100 and 101. At 2 places, 1.234 -&gt;
        /// 1.23 and 1.236 -&gt; 1.24 differ, while 1.231 and 1.234 both give 1.23.
        /// </summary>
        [Theory]
        [InlineData(99.6, 100.4, 0, true)]
        [InlineData(100.4, 100.6, 0, false)]
        [InlineData(1.234, 1.236, 2, false)]
        [InlineData(1.231, 1.234, 2, true)]
        public void ValuesComparer_ComparesRoundedToTheDecimalPlaces(double first, double second, int places, bool expected)
        {
            Assert.Equal(expected, ValuesComparer.AreValuesCloseEnough(first, second, places));
        }

        [Fact]
        public void ContentComparers_NeedBothSidesAndTheSameOrder()
        {
            // Items are compared one by one in order, and the collection type (array or List) does
            // not matter. Two nulls count as different, and so does a null on one side.
            Assert.True(CollectionContentComparer.IsSameCollection(new[] { 1, 2 }, new List<int> { 1, 2 }));
            Assert.False(CollectionContentComparer.IsSameCollection(new[] { 1, 2 }, new[] { 2, 1 }));
            Assert.False(CollectionContentComparer.IsSameCollection<int>(null, null));
            Assert.True(ListContentComparer.IsSameList(new List<string> { "a" }, new[] { "a" }));
            Assert.False(ListContentComparer.IsSameList(new List<string> { "a" }, null));
        }

        [Fact]
        public void LineOptions_AreThoseCommonToAllSelectedStyles_InTheFirstStylesOrder()
        {
            // The result keeps only the options every selected style supports, in the order of the
            // first style's list.
            Assert.Equal(new List<RemixCalloutStrokeStyle> { RemixCalloutStrokeStyle.LineSolid, RemixCalloutStrokeStyle.LineDashed },
                RemixLineDataIntersectionResolver.GetAvailableRemixStrokeStyles(new List<CalloutStyle> { CalloutStyle.Basic, CalloutStyle.Abstract }));
            Assert.Equal(new List<RemixLineEnds> { RemixLineEnds.None, RemixLineEnds.Triangle, RemixLineEnds.CustomArrow },
                RemixLineDataIntersectionResolver.GetAvailableRemixLineEnds(new List<CalloutStyle> { CalloutStyle.Basic, CalloutStyle.Bold }));
            // A single selected style returns exactly its own entry from RemixLineData.LineEnds.
            Assert.Equal(RemixLineData.LineEnds[CalloutStyle.Urban], RemixLineDataIntersectionResolver.GetAvailableRemixLineEnds(new List<CalloutStyle> { CalloutStyle.Urban }));
            Assert.Equal(new List<RemixLineEnds> { RemixLineEnds.None, RemixLineEnds.Triangle, RemixLineEnds.CustomArrow, RemixLineEnds.Square },
                RemixLineDataIntersectionResolver.GetAvailableRemixLineEnds(new List<CalloutStyle> { CalloutStyle.Mixed, CalloutStyle.Urban }));
            // An empty selection yields an empty list rather than an exception.
            Assert.Empty(RemixLineDataIntersectionResolver.GetAvailableRemixStrokeStyles(new List<CalloutStyle>()));
        }

        [Fact]
        public void CalloutConverter_RoundTripsStylesAndShapeFiles_AndFallsBackToSolid()
        {
            // Converting to a string and back must return the same enum value for each sampled
            // fill and stroke style.
            foreach (var fill in new[] { RemixCalloutFillStyle.Solid, RemixCalloutFillStyle.Gradient })
            {
                Assert.Equal(fill, CalloutConverter.StringToFillStyle(CalloutConverter.FillStyleToString(fill)));
            }
            foreach (var stroke in new[] { RemixCalloutStrokeStyle.Dotted, RemixCalloutStrokeStyle.LineParallel })
            {
                Assert.Equal(stroke, CalloutConverter.StringToStrokeStyle(CalloutConverter.StrokeStyleToString(stroke)));
            }
            // Every shape must map back to itself through the file-to-shape map, which also means
            // no two shapes may share a file name.
            Assert.All(CalloutConverter.RemixCalloutShapeToFileMap, pair => Assert.Equal(pair.Key, CalloutConverter.RemixCalloutFileToShapeMap[pair.Value]));
            // Null and unrecognized strings both fall back to Solid, for fill and for stroke.
            Assert.Equal(RemixCalloutFillStyle.Solid, CalloutConverter.StringToFillStyle(null));
            Assert.Equal(RemixCalloutStrokeStyle.Solid, CalloutConverter.StringToStrokeStyle("unknown"));
        }
    }
}
