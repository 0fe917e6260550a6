/*
 * Describes one badge: an ID under which its seen state is persisted, the visual to show, and the
 * type that picks that visual. Changing BadgeType swaps BadgeContent for a freshly created
 * NewBadge or BetaBadge control. BadgingService fills Adapter when the badge is attached to a host
 * control and disposes it when the badge is replaced.
 */
using System.Windows;
using NeverTranslateNS;

namespace WPFSharedFiles.Badging
{
    public class Badge : DependencyObject
    {
        public IBadgeContentAdapter Adapter { get; set; }

        public Badge()
        {
            // BadgeType's default is NewBadge and raises no change callback, so the matching
            // visual is created here instead.
            BadgeContent = new Controls.NewBadge();
        }

        public static readonly DependencyProperty BadgeIdProperty = DependencyProperty.Register(
            nameof(BadgeId), typeof(string), typeof(Badge));

        public string BadgeId
        {
            get { return (string)GetValue(BadgeIdProperty); }
            set { SetValue(BadgeIdProperty, value); }
        }


        public static readonly DependencyProperty BadgeContentProperty = DependencyProperty.Register(
            nameof(BadgeContent), typeof(object), typeof(Badge));

        public object BadgeContent
        {
            get { return GetValue(BadgeContentProperty); }
            set { SetValue(BadgeContentProperty, value); }
        }

        public static readonly DependencyProperty BadgeTypeProperty = DependencyProperty.Register(
            nameof(BadgeType), typeof(BadgeType), typeof(Badge), new PropertyMetadata(BadgeType.NewBadge, OnBadgeTypeChanged));

        /// <summary>
        /// Creates a new control instance on every change rather than reusing one.
        /// </summary>
        private static void OnBadgeTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is BadgeType badgeType)
            {
                if (d is Badge badge)
                {
                    // Ignoring badge.Adapter for now since we don't have a need (or test?) for setting it yet
                    switch (badgeType)
                    {
                        case BadgeType.NewBadge:
                            d.SetValue(BadgeContentProperty, new Controls.NewBadge());
                            break;
                        case BadgeType.BetaBadge:
                            d.SetValue(BadgeContentProperty, new Controls.BetaBadge());
                            break;
                        // Any BadgeType value not handled above ends up here, for example an
                        // integer cast to BadgeType.
                        default:
                            throw new System.InvalidOperationException(string.Format("Unknown BadgeType {0}", badgeType).NeverTranslate());
                    }
                }
            }
        }

        public BadgeType BadgeType
        {
            get => (BadgeType)GetValue(BadgeTypeProperty);
            set { SetValue(BadgeTypeProperty, value); }
        }
    }


}
