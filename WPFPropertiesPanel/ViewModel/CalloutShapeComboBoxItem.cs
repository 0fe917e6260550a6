namespace WPFPropertiesPanel.ViewModel
{
	public class CalloutShapeComboBoxItem
	{
		/// Constructor...
		/// <param name="fileName">The filename that contains the callout.</param>
		/// <param name="shape">The type of callout shape.</param>
		/// <param name="type">The type of callout this item is.</param>
		public CalloutShapeComboBoxItem(string fileName, string shape, string type)
		{
			// For remix items the shape name doubles as the file name, so the fileName argument is
			// not used.
			if (type == "remix")
			{
				CalloutFileName = shape;
			}
			else
			{
				CalloutFileName = fileName;
			}

			CalloutShape = shape;
			Type = type;
		}

		public string CalloutShape { get; set; }
		public string CalloutFileName { get; set; }
		public string Type { get; set; }
	}
}
