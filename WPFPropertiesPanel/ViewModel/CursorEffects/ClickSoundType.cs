namespace WPFPropertiesPanel.ViewModel.CursorEffects
{
   /// <summary>
   /// Defines the types of click sound options in a drop down list.
   /// </summary>
   public enum ClickSoundType
   {
      MouseClick,
      LaptopClick,
      /// <summary>
      /// Unknown is the last member, after the two named click sounds.
      /// </summary>
      Unknown
   }
}
