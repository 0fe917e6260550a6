using System;
using Xunit;

namespace Identity.Tests
{
    /// <summary>
    /// The controller holds a WPF control and dispatches through WPF, so its tests run only where
    /// PresentationFramework loads (Windows); under Mono they are skipped.
    /// </summary>
    public sealed class WpfFactAttribute : FactAttribute
    {
        public WpfFactAttribute()
        {
            if (Type.GetType("System.Windows.Application, PresentationFramework, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35") == null)
                Skip = "PresentationFramework is not available (Mono)";
        }
    }
}
