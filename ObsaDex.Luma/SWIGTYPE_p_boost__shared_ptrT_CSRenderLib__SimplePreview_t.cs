/*
 * Holds a native pointer in a HandleRef for handing back to native calls; nothing here owns or
 * releases that pointer.
 */
namespace ObsaDex.Luma {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_boost__shared_ptrT_CSRenderLib__SimplePreview_t {
  private HandleRef swigCPtr;

  /// <summary>
  /// The second argument is unused; the HandleRef keeps this wrapper alive while the pointer is in
  /// a native call.
  /// </summary>
  internal SWIGTYPE_p_boost__shared_ptrT_CSRenderLib__SimplePreview_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_boost__shared_ptrT_CSRenderLib__SimplePreview_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_boost__shared_ptrT_CSRenderLib__SimplePreview_t obj) {
    // A null wrapper becomes a zero-pointer handle instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
