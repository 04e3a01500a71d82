// Stand-in for the game's ranking server (the time and ranking addresses of src/Ranking.cs), served on
// 127.0.0.1:<port>. Every query value is Base64 (UTF-8) then URL-escaped. Upload keeps the last record per
// node, league and cid (minus "realtime"); download answers that node and league's records sorted by score,
// highest first; a high-score upload answers {"new_league": <the league sent>}; time answers
// {"time": "yyyy-MM-dd HH:mm:ss"}. Records live in memory only.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;

public sealed class RankingServer : IDisposable
{
	readonly HttpListener listener = new HttpListener();
	readonly Dictionary<string, Dictionary<string, JsonObject>> records = new Dictionary<string, Dictionary<string, JsonObject>>();

	public static void Main(string[] args)
	{
		using (new RankingServer(int.Parse(args[0])))
		{
			Console.WriteLine("ranking server on http://127.0.0.1:" + args[0]);
			Thread.Sleep(Timeout.Infinite);
		}
	}

	public RankingServer(int port)
	{
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		new Thread(Serve) { IsBackground = true }.Start();
	}

	public void Dispose() { listener.Close(); }

	void Serve()
	{
		while (listener.IsListening)
		{
			HttpListenerContext context;
			try { context = listener.GetContext(); } catch (Exception) { return; }
			int status = 200;
			string body;
			try { body = Answer(context.Request.Url); }
			catch (Exception e) { status = 400; body = e.Message; }
			byte[] bytes = Encoding.UTF8.GetBytes(body);
			context.Response.StatusCode = status;
			context.Response.ContentType = "application/json; charset=utf-8";
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}
	}

	string Answer(Uri url)
	{
		if (url.AbsolutePath.EndsWith("time.cgi"))
			return new JsonObject { ["time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }.ToJsonString();

		var query = url.Query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries)
			.Select(p => p.Split('=', 2))
			.ToDictionary(p => p[0], p => Encoding.UTF8.GetString(Convert.FromBase64String(Uri.UnescapeDataString(p[1]))));
		string node = query["node"], league = query["league"], key = node + "\n" + league;
		if (!records.TryGetValue(key, out var board))
			records[key] = board = new Dictionary<string, JsonObject>();

		if (query["mode"] == "upload")
		{
			var record = JsonNode.Parse(query["data"]).AsObject();
			record.Remove("realtime");
			board[(string)record["cid"]] = record;
			return node.EndsWith(".high") ? new JsonObject { ["new_league"] = league }.ToJsonString() : "{}";
		}
		if (query["mode"] == "download")
			return new JsonArray(board.Values.OrderByDescending(r => (long)r["score"]).Select(r => r.DeepClone()).ToArray()).ToJsonString();
		throw new ArgumentException("unknown mode " + query["mode"]);
	}
}
