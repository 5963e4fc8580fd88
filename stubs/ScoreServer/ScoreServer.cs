// Stand-in for the game's web server. Listens on 127.0.0.1 and routes on the request's last path
// segment, so the game's own URLs reach it through http_proxy: the version file, getPlace.php,
// display.php and deobfuscate101.rb. Scores live in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

public static class ScoreServer
{
	// Usage: ScoreServer PORT VERSION
	public static void Main(string[] args)
	{
		Start(int.Parse(args[0]), int.Parse(args[1])).WaitForShutdown();
	}

	public static WebApplication Start(int port, int version)
	{
		List<KeyValuePair<string, int>> scores = new List<KeyValuePair<string, int>>();
		WebApplicationBuilder builder = WebApplication.CreateSlimBuilder();
		builder.WebHost.UseUrls("http://127.0.0.1:" + port);
		builder.Logging.ClearProviders();
		WebApplication app = builder.Build();
		app.Run(async context =>
		{
			IQueryCollection query = context.Request.Query;
			string page = context.Request.Path.Value.Split('/').Last();
			string answer = null;
			lock (scores)
			{
				IEnumerable<KeyValuePair<string, int>> top = scores.OrderByDescending(s => s.Value).Take(25);
				if (page.EndsWith(".txt"))
				{
					answer = version.ToString();
				}
				else if (page == "getPlace.php")
				{
					int score = int.Parse(query["score"]);
					answer = (1 + scores.Count(s => s.Value > score)).ToString();
				}
				else if (page == "display.php")
				{
					answer = string.Join("\n", top.Select(s => query["mode"] == "name" ? s.Key : s.Value.ToString()));
				}
				else if (page == "deobfuscate101.rb")
				{
					scores.Add(new KeyValuePair<string, int>(query["name"], int.Parse(query["score"])));
					answer = "OK";
				}
			}
			if (answer == null)
			{
				context.Response.StatusCode = 404;
				answer = "Not found";
			}
			await context.Response.WriteAsync(answer);
		});
		app.Start();
		return app;
	}
}
