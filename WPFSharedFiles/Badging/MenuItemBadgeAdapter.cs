/*
 * Puts a badge on a MenuItem by wrapping its Header in a BadgedContent, and hides the badge for
 * good once the item is clicked. A badge already recorded as hidden is not adapted, unless its ID
 * ends in ".parent". For nested items, a companion badge is placed on the parent menu item so the
 * parent is wrapped too. Clicking the parent hides its badge only when none of its children still
 * shows one. Dispose puts the original header back and detaches the click handler.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using NeverTranslateNS;

namespace WPFSharedFiles.Badging
{
    public class MenuItemBadgeAdapter : BadgeContentAdapter<MenuItem>
    {
        /// <summary>
        /// Marks companion badges created for parent menus; such IDs skip the repository both when
        /// adapting and when clicked.
        /// </summary>
        private const string _parentBadgeIdSuffix = ".parent";
        private readonly IBadgeRepository _badgeRepository;

        private MenuItem _menuItem;
        private Badge? _badge;
        private BadgedContent? _badgedContent;

        public MenuItemBadgeAdapter(IBadgeRepository badgeRepository)
        {
            _badgeRepository = badgeRepository ?? throw new ArgumentNullException(nameof(badgeRepository));
        }

        protected override void Dispose(bool disposing)
        {
            // Both fields are set only when OnAdaptContent got past the visibility check; a badge
            // skipped as hidden leaves _badgedContent null, so there is nothing to undo.
            if (_menuItem != null && _badgedContent != null)
            {
                _menuItem.Header = _badgedContent.Content;
                _menuItem.Click -= MenuItem_Click;
            }
        }

        private bool IsParentBadge(string badgeId)
        {
            return badgeId.EndsWith(_parentBadgeIdSuffix);
        }

        protected override void OnAdaptContent(MenuItem badgeHostControl, Badge badge)
        {
            _menuItem = badgeHostControl;
            _badge = badge;

            // Companion parent badges are adapted whatever the repository holds; what they show
            // depends on their children at click time.
            if (IsParentBadge(badge.BadgeId) == false)
            {
                // Returning here leaves the header unwrapped and no Click handler attached, so the
                // item looks unbadged.
                if (_badgeRepository.GetIsBadgeVisible(badge.BadgeId) == false)
                    return;
            }

            // When adapting a menu item, look for the parent to allow the menu to attach a special hidden badge
            if (_menuItem.Parent is MenuItem parent && parent.Parent is MenuItem && parent.GetValue(BadgingService.BadgeProperty) == null)
            {
                // This pseudo-badge will not be visible, but the presence of the badge will enable BadgedContent persisting
                var parentBadge = new Badge
                {
                    BadgeId = badge.BadgeId + _parentBadgeIdSuffix,
                    BadgeType = badge.BadgeType
                };
                // Reached only when the parent menu item sits inside another MenuItem and has no
                // badge yet, so later siblings reuse the first companion. Setting it runs
                // BadgingService.OnBadgeChanged, which adapts the parent right away and may in
                // turn give the grandparent a badge with the ID "x.parent.parent".
                parent.SetValue(BadgingService.BadgeProperty, parentBadge); // this must be set before we adapt it
            }

            // The original header becomes the wrapper's Content, which is what Dispose puts back.
            _badgedContent = new BadgedContent
            {
                BadgeContent = badge.BadgeContent,
                Content = badgeHostControl.Header
            };
            badgeHostControl.Header = _badgedContent;

            // Click is a routed event that bubbles from submenu items, so a parent's handler also
            // runs after a child is clicked, with sender set to the parent.
            badgeHostControl.Click += MenuItem_Click;
        }

        /// <summary>
        /// True only if the item carries a Badge whose MenuItemBadgeAdapter wrapped its header and
        /// still shows it. A badge skipped as already hidden has a null _badgedContent and counts
        /// as not visible.
        /// </summary>
        private bool MenuHasVisibleBadge(MenuItem? menu)
        {
            if (menu != null && menu.GetValue(BadgingService.BadgeProperty) is Badge badge)
            {
                if (badge.Adapter is MenuItemBadgeAdapter adapter && (adapter._badgedContent?.IsBadgeVisible == true))
                {
                    return true;
                }
            }
            return false;
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Hiding is the default; only a badged sender with a child still showing its badge
            // keeps its own. For example, a parent with two badged children keeps its badge after
            // the first child is clicked and loses it after the second.
            var hideIndependent = true;
            if (sender is MenuItem menu)
            {
                if (menu.GetValue(BadgingService.BadgeProperty) is Badge badge)
                {
                    foreach (object item in menu.Items)
                    {
                        if (MenuHasVisibleBadge(item as MenuItem))
                        {
                            hideIndependent = false;
                            break;
                        }
                    }
                }
            }

            if (hideIndependent)
            {
                _badgedContent.IsBadgeVisible = false;
                // Companion badges are not persisted. On the next run one is created only if some
                // child badge is still visible, because hidden children return before creating it.
                if (IsParentBadge(_badge.BadgeId) == false)
                {
                    _badgeRepository.SetIsBadgeVisible(_badge.BadgeId, false);
                }
            }
        }
    }


}
