/*
 * Compares two doubles by formatting each with the N format at decimalPlaces digits and comparing
 * the strings, so values equal after rounding match: 99.6 and 100.4 at zero places both give
 * "100".
 */
using NeverTranslateNS;

namespace WPFPropertiesPanel
{
	public static class ValuesComparer
	{
		public static bool AreValuesCloseEnough(double value1, double value2, int decimalPlaces = 0)
		{
			string value1String = string.Format(NeverTranslateClass.NeverTranslate("{0:N") + decimalPlaces + NeverTranslateClass.NeverTranslate("}"), value1);
			string value2String = string.Format(NeverTranslateClass.NeverTranslate("{0:N") + decimalPlaces + NeverTranslateClass.NeverTranslate("}"), value2);
			return value1String == value2String;
		}
	}
}
