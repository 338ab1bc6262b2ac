// Stand-in for the conference's server, which can't be had here: on 127.0.0.1 it serves the feed
// from its data file, checks voting codes against the data's valid codes, and serves speakers'
// photos as blank placeholder PNGs.
// Usage: ConferenceServer PORT [DATAFILE]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

/// <summary>
/// Start reads the data once, fills {server} in the feed with its own address and answers requests
/// on a background thread while the returned listener listens; Main starts it and sleeps forever.
/// </summary>
public static class ConferenceServer
{
    public static void Main(string[] args)
    {
        Start(int.Parse(args[0]), args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "conference.xml"));
        Console.WriteLine("Conference server stand-in on http://127.0.0.1:" + args[0]);
        Thread.Sleep(Timeout.Infinite);
    }

    public static HttpListener Start(int port, string dataFile)
    {
        var address = "http://127.0.0.1:" + port;
        var data = XDocument.Load(dataFile).Root;
        var feed = Encoding.UTF8.GetBytes(data.Elements().First(e => e.Name.LocalName == "Conference").ToString().Replace("{server}", address));
        var pins = data.Elements("VotingPin").Select(e => e.Value).ToList();
        var photo = File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "blank.png"));
        var listener = new HttpListener();
        listener.Prefixes.Add(address + "/");
        listener.Start();
        new Thread(() =>
        {
            while (listener.IsListening)
            {
                try
                {
                    var context = listener.GetContext();
                    var path = context.Request.Url.AbsolutePath;
                    var response = context.Response;
                    if (path == "/api1/conference")
                        Send(response, "text/xml", feed);
                    else if (path == "/api1/validatepin")
                        response.StatusCode = pins.Contains(context.Request.QueryString["pin"]) ? 200 : 403;
                    else if (path.StartsWith("/photos/"))
                        Send(response, "image/png", photo);
                    else
                        response.StatusCode = 404;
                    response.Close();
                }
                catch (HttpListenerException)
                {
                }
            }
        }) { IsBackground = true }.Start();
        return listener;
    }

    private static void Send(HttpListenerResponse response, string type, byte[] body)
    {
        response.ContentType = type;
        response.OutputStream.Write(body, 0, body.Length);
    }
}
