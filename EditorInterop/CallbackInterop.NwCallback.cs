/*
 * Wraps a native pointer in a managed Action<int> that forwards each handle to a native routine,
 * but only when a flag in the pointed-to data is set.
 */
using System;
namespace EditorInterop
{
	internal partial class CallbackInterop
	{
		public Action<int> Action;

		private unsafe std.nw* m_callback;

		public unsafe CallbackInterop(std.nw* callback)
		{
			// Invoking Action runs MgdCallback, which reads m_callback, so it must not be invoked
			// before the pointer is stored.
			Action = new Action<int>(MgdCallback);
			m_callback = callback;
		}

		private unsafe void MgdCallback(int handle)
		{
			std.nw* ptr = m_callback;
			// The handle is forwarded only when the int at byte offset 36 is nonzero; otherwise
			// the call does nothing.
			if (*(int*)((byte*)ptr + 36) != 0)
			{
				Module1.egj((std.nx*)ptr, handle);
			}
		}
	}
}
