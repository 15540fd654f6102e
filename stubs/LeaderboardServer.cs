// Stand-in for the dreamlo leaderboard server, on this machine: an HTTP server on 127.0.0.1 that
// answers ".../add/NAME/SCORE" (the best score of each name is kept) and ".../pipe" (one line a
// player, "name|score", best first). The board is the plain text file at path, in that same form.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

public class LeaderboardServer {
	public static string path = "leaderboard.txt";
	readonly HttpListener listener = new HttpListener();

	// What Dreamlo.webURL is set to.
	public string Url { get; }

	public LeaderboardServer() {
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		Url = "http://127.0.0.1:" + port + "/lb/";
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		Task.Run(Serve);
	}

	async Task Serve() {
		while (true) {
			HttpListenerContext context = await listener.GetContextAsync();
			string[] parts = context.Request.RawUrl.Split('/').Select(Uri.UnescapeDataString).ToArray();
			string answer = "";
			lock (listener) {
				Dictionary<string, int> board = (File.Exists(path) ? File.ReadAllLines(path) : new string[0])
					.Select(line => line.Split('|')).Where(p => p.Length >= 2)
					.ToDictionary(p => p[0], p => int.Parse(p[1]));
				int add = Array.IndexOf(parts, "add");
				if (add > 0 && add + 2 < parts.Length && int.TryParse(parts[add + 2], out int score)) {
					board[parts[add + 1]] = Math.Max(score, board.GetValueOrDefault(parts[add + 1], int.MinValue));
					File.WriteAllLines(path, Lines(board));
					answer = "OK";
				}
				else if (parts[parts.Length - 1] == "pipe") {
					answer = string.Join("\n", Lines(board));
				}
				else {
					context.Response.StatusCode = 404;
				}
			}
			byte[] body = System.Text.Encoding.UTF8.GetBytes(answer);
			await context.Response.OutputStream.WriteAsync(body);
			context.Response.Close();
		}
	}

	static IEnumerable<string> Lines(Dictionary<string, int> board) => board.OrderByDescending(p => p.Value).Select(p => p.Key + "|" + p.Value);
}
