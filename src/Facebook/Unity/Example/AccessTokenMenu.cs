/*
 * Draws a button that refreshes the current mobile access token and sends the result to the
 * inherited result handler.
 */
namespace Facebook.Unity.Example
{
    using UnityEngine;

    internal class AccessTokenMenu : MenuBase
    {
        protected override void GetGui()
        {
            if (Button("Refresh Access Token"))
            {
                FB.Mobile.RefreshCurrentAccessToken(
                    this.HandleResult);
            }
        }
    }
}
