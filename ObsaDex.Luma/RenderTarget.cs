/*
 * Lists render destinations; implicit values run 0 to 3 in declaration order.
 */
namespace ObsaDex.Luma
{
    public enum RenderTarget
    {
        Rendering_To_Hwnd,
        Rendering_To_DS_Push_Source_Filter,
        Rendering_To_MF_Sample,
        Rendering_To_CallbackHandler,
    }

}
