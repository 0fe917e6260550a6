/*
 * Attaches badges to controls through the Badge attached property. When the property changes, the
 * old badge's adapter is disposed, and the new badge must carry an ID. An adapter for the host's
 * type is then built from a factory table, stored on the badge and told to adapt the host.
 * MenuItem and its subclasses are the only supported hosts. BadgeRepository has to be assigned
 * before a badge is attached, because the MenuItem adapter rejects a null repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using NeverTranslateNS;

namespace WPFSharedFiles.Badging
{
    public static class BadgingService
    {
        public static IBadgeRepository? BadgeRepository { get; set; }

        private static readonly Dictionary<Type, Func<IBadgeContentAdapter>> _badgeAdapterTable = new Dictionary<Type, Func<IBadgeContentAdapter>>
        {
            { typeof(MenuItem), () => new MenuItemBadgeAdapter(BadgeRepository) },
        };


        private static void OnBadgeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.OldValue is Badge oldBadge)
            {
                oldBadge.Adapter?.Dispose();
            }

            if (e.NewValue is Badge newBadge)
            {
                if (string.IsNullOrEmpty(newBadge.BadgeId))
                    throw new System.InvalidOperationException(("The badge must have an ID for persisting its state (on object " + d.GetType().FullName + ")").NeverTranslate());

                // Picks the first registered type the host equals or derives from. With the single
                // MenuItem entry, any MenuItem or subclass matches, and anything else throws
                // NotSupportedException.
                var key = _badgeAdapterTable.Keys.FirstOrDefault(k => k.IsAssignableFrom(d.GetType()));
                if (key == null)
                    throw new System.NotSupportedException(("Tried to set a badge on " + d.GetType().FullName + " which is not supported").NeverTranslate());

                // Each badge gets a freshly built adapter.
                var adapter = _badgeAdapterTable[key].Invoke();
                // Kept on the badge so that a later replacement can dispose it, and so that
                // MenuItemBadgeAdapter can reach child adapters through Badge.Adapter.
                newBadge.Adapter = adapter;
                adapter.Adapt(d, newBadge);
            }
        }

        // d here is something like a menu item
        public static Badge GetBadge(DependencyObject d)
        {
            return (Badge)d.GetValue(BadgeProperty);
        }

        public static void SetBadge(DependencyObject d, Badge value)
        {
            d.SetValue(BadgeProperty, value);
        }

        /// <summary>
        /// Setting null runs the callback too, which disposes the old adapter and so restores the
        /// host's original header.
        /// </summary>
        public static readonly DependencyProperty BadgeProperty =
            DependencyProperty.RegisterAttached("Badge".NeverTranslate(), typeof(Badge), typeof(BadgedContent),
                new PropertyMetadata(OnBadgeChanged));

    }
}
