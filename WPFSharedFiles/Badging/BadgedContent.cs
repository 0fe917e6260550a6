/*
 * Content control that shows its Content next to a badge element, and shows or collapses that
 * element through the template part PART_Badge. IsBadgeVisible maps true to Visible and false to
 * Collapsed on that Border. OnApplyTemplate finds the part and applies the current value, and the
 * change callback reapplies it on later changes. BadgeContent starts as a NewBadge control, and
 * BadgeName is only stored. The look comes from the default style keyed by this type.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using NeverTranslateNS;

namespace WPFSharedFiles.Badging
{
    [TemplatePart(Name = "PART_Badge", Type = typeof(Border))]
    public class BadgedContent : ContentControl
    {
        public static readonly DependencyProperty BadgeNameProperty =
            DependencyProperty.Register(nameof(BadgeName), typeof(string), typeof(BadgedContent));

        public string BadgeName
        {
            get => (string)GetValue(BadgeNameProperty);
            set => SetValue(BadgeNameProperty, value);
        }

        /// <summary>
        /// Defaults to true, so the badge shows unless it is hidden explicitly;
        /// MenuItemBadgeAdapter sets it to false on click.
        /// </summary>
        public static readonly DependencyProperty IsBadgeVisibleProperty = DependencyProperty.Register(
            nameof(IsBadgeVisible), typeof(bool), typeof(BadgedContent), new PropertyMetadata(true, OnIsBadgeVisibleChanged));

        /// <summary>
        /// A change made before the template is applied is taken up by OnApplyTemplate, because
        /// _partBadge is still null.
        /// </summary>
        private static void OnIsBadgeVisibleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is BadgedContent badgedContent && badgedContent._partBadge != null)
            {
                if (e.NewValue is bool isVisible)
                {
                    badgedContent._partBadge.Visibility = isVisible ? Visibility.Visible : Visibility.Collapsed;
                }
            }
        }

        public bool IsBadgeVisible
        {
            get => (bool)GetValue(IsBadgeVisibleProperty);
            set { SetValue(IsBadgeVisibleProperty, value); }
        }

        public static readonly DependencyProperty BadgeContentProperty = DependencyProperty.Register(
            nameof(BadgeContent), typeof(object), typeof(BadgedContent));

        public object BadgeContent
        {
            get => GetValue(BadgeContentProperty);
            set { SetValue(BadgeContentProperty, value); }
        }

        static BadgedContent()
        {
            // Points the default style key at this type, so WPF looks up a theme style for
            // BadgedContent rather than using ContentControl's; without such a style no PART_Badge
            // is found.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(BadgedContent), new FrameworkPropertyMetadata(typeof(BadgedContent)));
        }

        public BadgedContent()
        {
            BadgeContent = new Controls.NewBadge();
        }

        /// <summary>
        /// Null until the template has been applied; the visibility callback tests it before
        /// touching the part.
        /// </summary>
        private Border? _partBadge;

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // This is a direct cast: a PART_Badge that is not a Border throws
            // InvalidCastException, while a missing part yields null and leaves visibility
            // untouched.
            _partBadge = (Border)GetTemplateChild("PART_Badge".NeverTranslate());
            if (_partBadge != null)
            {
                _partBadge.Visibility = IsBadgeVisible ? Visibility.Visible : Visibility.Collapsed;
            }
        }
    }


}
