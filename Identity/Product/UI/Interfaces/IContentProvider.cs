/*
 * Supplies display content and the links for sign-in, sign-out, redirects, help, upgrades and
 * downloads of earlier versions.
 */
using System;

namespace Identity.Product.UI.Interfaces
{
    public interface IContentProvider
    {
        IContent GetContent(ContentType contentType);
        Uri GetHelpLink(AssistanceType linkType);
        Uri GetSignInLink();
        Uri GetSignOutLink();
        Uri GetRedirectLink();
        Uri GetSignOutRedirectLink();
        Uri GetUpgradeCenterLink();
        Uri GetPreviousVersionDownloadLink();
    }
}
