/*
 * Serves an apps list from a local DashboardServer reached through the http_proxy variable, and
 * checks that the promoted app changes between runs sharing PlayerPrefs and that the promotion is
 * hidden while the server is down.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

public class MoreAppsTests
{
	[Fact]
	public void TheDashboardsAppsShowInTurnAndThePromotionGoesWhenItIsDown()
	{
		// Port 0 lets the system pick a free port, which is read back from LocalEndpoint for the
		// proxy address.
		TcpListener dashboard = DashboardServer.Start(0, Path.Combine(AppContext.BaseDirectory, "apps.json"));
		string proxy = Environment.GetEnvironmentVariable("http_proxy");
		Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + ((IPEndPoint)dashboard.LocalEndpoint).Port);
		try
		{
			using (Play play = new Play())
			{
				Assert.Equal(1, Play.Active("InternalPart").GetComponent<UITexture>().mainTexture.width);
				string log = play.Run("click Install", "click More");
				Assert.Contains("OpenURL: http://dashboard.example/apps/tennis", log);
				Assert.Contains("[Neocortex] showMoreApps", log);
				// the next run, on the same PlayerPrefs
				play.Restart();
				// The next run promotes the next app, football after tennis.
				Assert.Contains("OpenURL: http://dashboard.example/apps/football", play.Run("click InternalPart"));
				dashboard.Stop();
				play.Restart();
				// Without the server the internal promotion is gone and the MoreApp sprite is
				// transparent.
				Assert.Null(Play.Active("InternalPart"));
				Assert.Equal(0f, Play.Active("MoreApp").GetComponent<UISprite>().alpha);
			}
		}
		finally
		{
			dashboard.Stop();
			// Restores the earlier proxy; when there was none, the null value removes the
			// variable.
			Environment.SetEnvironmentVariable("http_proxy", proxy);
		}
	}
}
