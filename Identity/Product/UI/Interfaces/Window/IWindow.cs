/*
 * Common window contract: a bound view-model, a modal outcome, modal showing, closing and a Closed
 * event.
 */
using System;

namespace Identity.Product.UI.Interfaces.Window
{
    public interface IWindow
    {
        object ViewModel { get; set; }
        Outcome ModalResult { get; set; }
        bool ShowModal();
        void Close();
        event EventHandler Closed;
    }
}
