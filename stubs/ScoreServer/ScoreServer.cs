// Stand-in for the game's score server: a small HTTP server on 127.0.0.1 for the form that
// subirpuntuacion posts (name, points, option, tipo). option=insert keeps the row in memory;
// option=select answers the five best rows of that tipo, one "NAME POINTS " a line, and fills
// the missing rows with "--- 0 ".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

public class ScoreServer
{
    readonly HttpListener listener = new HttpListener();

    public List<(string name, int points, string tipo)> rows = new List<(string name, int points, string tipo)>();

    public ScoreServer(int port)
    {
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    public static void Main(string[] args)
    {
        new ScoreServer(int.Parse(args[0]));
        Console.WriteLine("score server on 127.0.0.1:" + args[0]);
        Thread.Sleep(Timeout.Infinite);
    }

    void Serve()
    {
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            var form = HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd());
            string answer = "unknown option";
            context.Response.StatusCode = 400;
            lock (rows)
            {
                if (form["option"] == "insert" && int.TryParse(form["points"], out int points))
                {
                    rows.Add((form["name"], points, form["tipo"]));
                    answer = "inserted";
                    context.Response.StatusCode = 200;
                }
                else if (form["option"] == "select")
                {
                    List<string> best = rows.Where(r => r.tipo == form["tipo"]).OrderByDescending(r => r.points).Take(5).Select(r => r.name + " " + r.points + " ").ToList();
                    best.AddRange(Enumerable.Repeat("--- 0 ", 5 - best.Count));
                    answer = string.Join("\n", best);
                    context.Response.StatusCode = 200;
                }
            }
            byte[] body = Encoding.UTF8.GetBytes(answer);
            context.Response.OutputStream.Write(body);
            context.Response.Close();
        }
    }
}
