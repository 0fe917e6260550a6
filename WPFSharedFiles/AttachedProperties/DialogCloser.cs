/*
 * Lets a view model close a dialog through binding: setting the attached DialogResult on a Window
 * copies the value to Window.DialogResult, which closes a window shown with ShowDialog. WPF throws
 * if that window was not opened as a dialog.
 */
using System.Windows;

namespace WPFSharedFiles.AttachedProperties;

public static class DialogCloser
{
    public static readonly DependencyProperty DialogResultProperty =
        DependencyProperty.RegisterAttached(
            "DialogResult",
            typeof(bool?),
            typeof(DialogCloser),
            new PropertyMetadata(DialogResultChanged));

    public static void SetDialogResult(Window target, bool? value)
    {
        target.SetValue(DialogResultProperty, value);
    }

    public static bool? GetDialogResult(Window target)
    {
        return (bool?)target.GetValue(DialogResultProperty);
    }

    /// <summary>
    /// Runs only when the value actually changes, so setting the same value twice does nothing;
    /// targets that are not a Window are ignored.
    /// </summary>
    private static void DialogResultChanged(
        DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is Window window)
            window.DialogResult = e.NewValue as bool?;
    }
}
