/*
 * Lists three resize choices, valued 0, 1 and 2 by order.
 */
namespace ObsaDex.Luma
{

    public enum ResizeOption
    {
        StretchToFit,
        Crop,
        LetterBox
    }

}
