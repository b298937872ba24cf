/*
 * Draws buttons that fetch the app link and, on mobile only, deferred app link data, sending both
 * results to the inherited handler.
 */
namespace Facebook.Unity.Example
{
    using UnityEngine;

    internal class AppLinks : MenuBase
    {
        protected override void GetGui()
        {
            if (Button("Get App Link"))
            {
                FB.GetAppLink(this.HandleResult);
            }

            if (Constants.IsMobile && Button("Fetch Deferred App Link"))
            {
                FB.Mobile.FetchDeferredAppLinkData(this.HandleResult);
            }
        }
    }
}
