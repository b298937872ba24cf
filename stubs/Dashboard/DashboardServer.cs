// Replacement for the cross-promotion dashboard server: answers the "more apps" search from apps.json
// and serves blank placeholder images. The game reaches it as its HTTP proxy (http_proxy).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;

public static class DashboardServer
{
	static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");

	public static TcpListener Start(int port, string appsFile)
	{
		var listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Task.Run(async () => {
			while (true) {
				TcpClient client;
				try { client = await listener.AcceptTcpClientAsync(); } catch { return; }
				_ = Task.Run(() => Serve(client, appsFile));
			}
		});
		return listener;
	}

	static void Serve(TcpClient client, string appsFile)
	{
		using (client) {
			var stream = client.GetStream();
			var reader = new StreamReader(stream, Encoding.ASCII);
			string[] request = (reader.ReadLine() ?? "").Split(' ');
			while (!string.IsNullOrEmpty(reader.ReadLine())) { }
			string target = request.Length > 1 ? request[1] : "/";
			if (target.StartsWith("http://") || target.StartsWith("https://"))
				target = new Uri(target).PathAndQuery;
			int q = target.IndexOf('?');
			string path = q < 0 ? target : target.Substring(0, q);
			string query = q < 0 ? "" : target.Substring(q + 1);
			int status = 200;
			string type = "application/json";
			byte[] body;
			if (path == "/MoreApps/MoreApp/search") {
				string id = query.Split('&').Where(p => p.StartsWith("val=")).Select(p => Uri.UnescapeDataString(p.Substring(4))).FirstOrDefault() ?? "";
				var apps = new JsonArray();
				foreach (var app in JsonNode.Parse(File.ReadAllText(appsFile)).AsArray())
					if ((string)app["id"] != id)
						apps.Add(app.DeepClone());
				body = Encoding.UTF8.GetBytes(new JsonObject { ["AppData"] = apps }.ToJsonString());
			} else if (path.StartsWith("/images/") && path.EndsWith(".png")) {
				type = "image/png";
				body = Png;
			} else {
				status = 404;
				type = "text/plain";
				body = Encoding.ASCII.GetBytes("not found");
			}
			string head = "HTTP/1.1 " + status + (status == 200 ? " OK" : " Not Found") + "\r\nContent-Type: " + type
				+ "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n";
			stream.Write(Encoding.ASCII.GetBytes(head));
			stream.Write(body);
		}
	}

	public static void Main(string[] args)
	{
		int port = args.Length > 0 ? int.Parse(args[0]) : int.Parse(Environment.GetEnvironmentVariable("DASHBOARD_PORT") ?? "8765");
		Start(port, Path.Combine(AppContext.BaseDirectory, "apps.json"));
		Console.WriteLine("Dashboard listening on http://127.0.0.1:" + port + " (set http_proxy to it)");
		Thread.Sleep(Timeout.Infinite);
	}
}
