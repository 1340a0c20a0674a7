// Stand-in for the vendor's logging server and the update server, which can't be reached from
// here: one small HTTP server on this machine.
//   GET  /UpdateServer/<app>/update_info.xml  serves that file from the update folder.
//   POST /Log/reg_clt_info.php, /Log/write_status_log.php  append the posted fields to the log
//        file and answer SUCCESS when every field the program posts is there and not empty,
//        else FAIL.
// Usage: LogServer.exe <prefix, e.g. http://127.0.0.1:8089/> <update folder> <log file>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace LogServer
{
    public class StubServer
    {
        private static readonly Dictionary<string, string[]> Fields = new Dictionary<string, string[]>
        {
            { "reg_clt_info.php", new[] { "org_cd", "clt_nm", "clt_phone", "clt_dept", "clt_email", "serial", "host" } },
            { "write_status_log.php", new[] { "org_cd", "prt_cnt" } }
        };

        private readonly HttpListener listener = new HttpListener();
        private readonly string updateFolder;
        private readonly string logFile;

        public StubServer(string prefix, string updateFolder, string logFile)
        {
            listener.Prefixes.Add(prefix);
            this.updateFolder = updateFolder;
            this.logFile = logFile;
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                using (HttpListenerResponse response = context.Response)
                {
                    byte[] body = Answer(context.Request, response);
                    response.OutputStream.Write(body, 0, body.Length);
                }
            }
        }

        private byte[] Answer(HttpListenerRequest request, HttpListenerResponse response)
        {
            string path = request.Url.AbsolutePath;
            string file = path.Substring(path.LastIndexOf('/') + 1);
            if (request.HttpMethod == "GET" && path.StartsWith("/UpdateServer/"))
            {
                string local = Path.Combine(updateFolder, Uri.UnescapeDataString(path.Substring("/UpdateServer/".Length)));
                if (File.Exists(local))
                {
                    return File.ReadAllBytes(local);
                }
            }
            else if (request.HttpMethod == "POST" && path.StartsWith("/Log/") && Fields.ContainsKey(file))
            {
                string form;
                using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
                {
                    form = reader.ReadToEnd();
                }
                Dictionary<string, string> values = form.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(pair => pair.Split(new[] { '=' }, 2))
                    .ToDictionary(pair => Decode(pair[0]), pair => pair.Length > 1 ? Decode(pair[1]) : "");
                bool complete = Fields[file].All(name => values.ContainsKey(name) && values[name].Length > 0);
                File.AppendAllText(logFile, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} {2} {3}\n", DateTime.Now, file,
                    string.Join(" ", values.Select(v => v.Key + "=" + v.Value)), complete ? "SUCCESS" : "FAIL"), Encoding.UTF8);
                return Encoding.UTF8.GetBytes(complete ? "SUCCESS" : "FAIL");
            }
            response.StatusCode = 404;
            return new byte[0];
        }

        private static string Decode(string text)
        {
            return Uri.UnescapeDataString(text.Replace('+', ' '));
        }

        public static void Main(string[] args)
        {
            new StubServer(args[0], args[1], args[2]).Start();
            Console.WriteLine("LogServer listening on " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
