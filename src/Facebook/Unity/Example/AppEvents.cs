/*
 * Draws a button that logs an achievement-unlocked app event with a single description parameter.
 * It then writes a log line that points to the analytics page for this app id.
 */
namespace Facebook.Unity.Example
{
    using System.Collections.Generic;
    using UnityEngine;

    internal class AppEvents : MenuBase
    {
        protected override void GetGui()
        {
            if (Button("Log FB App Event"))
            {
                this.Status = "Logged FB.AppEvent";
                string eventName = AppEventName.AchievementUnlocked;
                // A null quantity logs the event without a numeric value.
                float? logQty = null;
                var parameters = new Dictionary<string, object>();
                parameters.Add(AppEventParameterName.Description, "Clicked 'Log AppEvent' button");
                FB.LogAppEvent(eventName, logQty, parameters);

                LogView.AddLog("You may see results showing up at https://www.facebook.com/analytics/" + FB.AppId);
            }
        }
    }
}
