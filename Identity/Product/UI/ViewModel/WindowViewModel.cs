using System;
using WPFCommonViewModel.ViewModel;

namespace Identity.Product.UI.ViewModel
{
    /// <summary>
    /// A window's view-model; the window closes itself with the outcome a command asks for.
    /// </summary>
    public abstract class WindowViewModel : ViewModelBase
    {
        public event EventHandler<Outcome> CloseRequested;

        protected void RequestClose(Outcome outcome)
        {
            CloseRequested?.Invoke(this, outcome);
        }
    }
}
