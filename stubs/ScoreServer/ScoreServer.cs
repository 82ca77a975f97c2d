// Stand-in for the game's high-score server (a game's server is not rebuilt here): a small HTTP
// server on loopback that keeps the posted scores in memory. post_score_12.asp stores one score
// (form fields score, killed, timetaken, player); get_score_12.asp answers the stored scores as
// plain text, best first, one a line ("player score killed timetaken"); no scores, no text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ScoreServer
{
	public sealed class Server : IDisposable
	{
		readonly HttpListener listener = new HttpListener();

		readonly List<(string player, int score, string killed, string timetaken)> scores = new List<(string, int, string, string)>();

		Server(int port)
		{
			BaseUrl = $"http://127.0.0.1:{port}/";
			listener.Prefixes.Add(BaseUrl);
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		public string BaseUrl { get; }

		/// <summary>Starts on a free loopback port.</summary>
		public static Server Start()
		{
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return new Server(port);
		}

		void Serve()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (HttpListenerException)
				{
					return;
				}
				catch (ObjectDisposedException)
				{
					return;
				}
				string path = context.Request.Url.AbsolutePath, answer;
				int status = 200;
				lock (scores)
				{
					if (path.EndsWith("/post_score_12.asp") && context.Request.HttpMethod == "POST")
					{
						string body = new System.IO.StreamReader(context.Request.InputStream).ReadToEnd();
						Dictionary<string, string> form = body.Split('&', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('=', 2))
							.ToDictionary(p => WebUtility.UrlDecode(p[0]), p => p.Length > 1 ? WebUtility.UrlDecode(p[1]) : "");
						if (form.TryGetValue("score", out string score) && int.TryParse(score, out int points) && form.TryGetValue("player", out string player))
						{
							scores.Add((player, points, form.GetValueOrDefault("killed", ""), form.GetValueOrDefault("timetaken", "")));
							answer = "OK";
						}
						else
						{
							(status, answer) = (400, "score and player are needed");
						}
					}
					else if (path.EndsWith("/get_score_12.asp"))
					{
						answer = string.Join("\n", scores.OrderByDescending(s => s.score).Select(s => $"{s.player} {s.score} {s.killed} {s.timetaken}"));
					}
					else
					{
						(status, answer) = (404, "not found");
					}
				}
				byte[] bytes = Encoding.UTF8.GetBytes(answer);
				context.Response.StatusCode = status;
				context.Response.ContentType = "text/plain";
				context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				context.Response.Close();
			}
		}

		public void Dispose() => listener.Close();
	}
}
