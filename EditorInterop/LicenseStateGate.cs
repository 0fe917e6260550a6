/*
 * Two license-state gates that hold no state of their own; each overrides Dispose only to pass its
 * flag on to LicenseStateGateBase. In each branch the try returns at once, so the finally's
 * base.Dispose call is the only work done.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace EditorInterop
{
    public class SignInRequiredLicenseStateGate : LicenseStateGateBase
    {
        private void Cleanup()
        {
        }

        private void CleanupNative()
        {
        }

        /// <summary>
        /// The attribute lets this method observe corrupted-state exceptions, and A_0 is marshalled
        /// as a one-byte boolean.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if ((A_0))
            {
                // The empty try returns immediately, so base.Dispose(true) in the finally is the
                // whole effect of this branch.
                try
                {
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            // Reached only when A_0 is false, so the base always receives the same flag it was
            // given.
            try
            {
                return;
            }
            finally
            {
                base.Dispose(false);
            }
        }



    }

    public class LegacyLicenseStateGate : LicenseStateGateBase
    {
        private void Cleanup()
        {
        }

        private void CleanupNative()
        {
        }

       /// <summary>
       /// Same shape as the sign-in gate: one base.Dispose call per branch, carrying A_0 unchanged.
       /// </summary>
       [HandleProcessCorruptedStateExceptions]
       protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
       {
           if ((A_0))
           {
               try
               {
                   return;
               }
               finally
               {
                   base.Dispose(true);
               }
           }
           try
           {
               return;
           }
           finally
           {
               base.Dispose(false);
           }
       }
    }
}
