/*
 * Holds the fixed choices offered for remix callouts: shapes that carry text, plain shapes, stroke
 * styles and fill styles. Each property is created once when the class is first used, and the same
 * instance is returned on every read. Shape items pass null as the file name with the type
 * "remix", which makes CalloutShapeComboBoxItem use the shape name as its file name.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using WPFCommonFiles.DataTypes;
using WPFElementsRes.Properties;
using WPFPropertiesPanel.ViewModel;
using WPFPropertiesPanel.ViewModel.Annotations;

namespace WPFPropertiesPanel
{
	[ExcludeFromCodeCoverage]
	public static class RemixCalloutInfoProvider
	{
		public static IEnumerable<CalloutShapeComboBoxItem> RemixShapesWithText { get; } = new List<CalloutShapeComboBoxItem>
		{
			new CalloutShapeComboBoxItem(null, CalloutConverter.RemixSpeechBubble1, "remix"),
			new CalloutShapeComboBoxItem(null, CalloutConverter.RemixSpeechBubble2, "remix"),
			new CalloutShapeComboBoxItem(null, CalloutConverter.RemixThoughtBubble1, "remix"),
			new CalloutShapeComboBoxItem(null, CalloutConverter.RemixThoughtBubble2, "remix"),
			new CalloutShapeComboBoxItem(null, CalloutConverter.RemixTextArrow1, "remix"),
			new CalloutShapeComboBoxItem(null, CalloutConverter.RemixTextArrow2, "remix"),
			new CalloutShapeComboBoxItem(null, CalloutConverter.RemixTextRectangle, "remix")
		};

		public static IEnumerable<CalloutShapeComboBoxItem> RemixShapes
		{
			get;
		} = new List<CalloutShapeComboBoxItem>
		{
			new CalloutShapeComboBoxItem(null, CalloutConverter.RemixEllipse, "remix"),
			new CalloutShapeComboBoxItem(null, CalloutConverter.RemixStar, "remix"),
			new CalloutShapeComboBoxItem(null, CalloutConverter.RemixRectangle, "remix"),
			new CalloutShapeComboBoxItem(null, CalloutConverter.RemixOctagon, "remix"),
			new CalloutShapeComboBoxItem(null, CalloutConverter.RemixTriangle, "remix")
		};

		/// <summary>
		/// Five stroke styles, exposed in this enumeration order to anything bound to the list.
		/// </summary>
		public static IEnumerable<RemixCalloutStrokeStyle> AvailableRemixCalloutStrokeStyles { get; }
			= new List<RemixCalloutStrokeStyle>
			{
				RemixCalloutStrokeStyle.Solid,
				RemixCalloutStrokeStyle.Dotted,
				RemixCalloutStrokeStyle.Dash,
				RemixCalloutStrokeStyle.LongDash,
				RemixCalloutStrokeStyle.DashDash
			};

		/// <summary>
		/// Display strings are read from Resources once, at type initialization, and kept for the
		/// life of the process.
		/// </summary>
		public static IEnumerable<RemixCalloutStyleComboBoxItem> AvailableRemixCalloutFillStyles { get; }
			= new List<RemixCalloutStyleComboBoxItem>
			{
				new RemixCalloutStyleComboBoxItem{Style = RemixCalloutFillStyle.Solid, DisplayString = Resources.IDS_Solid},
				new RemixCalloutStyleComboBoxItem{Style = RemixCalloutFillStyle.Gradient, DisplayString = Resources.IDS_Gradient}
			};
	}
}
