// Stand-in for the EchoNest song/identify service, and for the error report service: a small HTTP
// server on 127.0.0.1.
//   mono EchoNestServer.exe PORT [REFERENCE_AUDIO_FILES...]
// It fingerprints the reference files with the code generator stand-in and takes their title and
// artist from their tags. POST or GET /api/v4/song/identify with "code" answers the song whose
// code matches (or no song; a missing code gives status 4). POST /report records an error report
// in reports.log in the current folder and on the standard output.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using Un4seen.Bass;

namespace EchoNestServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: EchoNestServer.exe PORT [REFERENCE_AUDIO_FILES...]");
                return 2;
            }
            var files = new string[args.Length - 1];
            Array.Copy(args, 1, files, 0, files.Length);
            using (HttpListener listener = Start(int.Parse(args[0]), files))
            {
                Console.WriteLine("Listening on http://127.0.0.1:" + args[0] + "/");
                while (listener.IsListening)
                    Answer(listener.GetContext());
            }
            return 0;
        }

        private static readonly Dictionary<string, string[]> catalogue = new Dictionary<string, string[]>();

        /// <summary>Fingerprints the catalogue and starts listening; Answer each request.</summary>
        public static HttpListener Start(int port, string[] referenceFiles)
        {
            Bass.BASS_Init(0, 44100, BASSInit.BASS_DEVICE_DEFAULT, IntPtr.Zero);
            foreach (string file in referenceFiles)
            {
                using (TagLib.File tags = TagLib.File.Create(file))
                    catalogue[Fingerprint(file)] = new[] { tags.Tag.Title ?? string.Empty, tags.Tag.FirstPerformer ?? string.Empty };
            }
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            return listener;
        }

        /// <summary>Decodes the file to mono and makes its code, as the program does.</summary>
        public static string Fingerprint(string file)
        {
            int stream = Bass.BASS_StreamCreateFile(file, 0, 0, BASSFlag.BASS_STREAM_DECODE | BASSFlag.BASS_SAMPLE_FLOAT);
            if (stream == 0)
                throw new InvalidDataException("Cannot decode " + file + ": " + Bass.BASS_ErrorGetCode());
            BASS_CHANNELINFO info = Bass.BASS_ChannelGetInfo(stream);
            var mono = new List<float>();
            var buffer = new float[info.chans * 4096];
            int bytes;
            while ((bytes = Bass.BASS_ChannelGetData(stream, buffer, buffer.Length * sizeof(float))) > 0)
            {
                for (int i = 0; i + info.chans <= bytes / sizeof(float); i += info.chans)
                {
                    float sum = 0;
                    for (int channel = 0; channel < info.chans; channel++)
                        sum += buffer[i + channel];
                    mono.Add(sum / info.chans);
                }
            }
            Bass.BASS_StreamFree(stream);
            return EchoNest.Codegen.Generate(mono.ToArray(), info.freq);
        }

        public static void Answer(HttpListenerContext context)
        {
            string body = new StreamReader(context.Request.InputStream).ReadToEnd();
            NameValueCollection form = HttpUtility.ParseQueryString(body);
            form.Add(context.Request.QueryString);
            string path = context.Request.Url.AbsolutePath.TrimEnd('/');
            string answer;
            if (path.EndsWith("/report"))
            {
                string report = DateTime.Now.ToString("s") + " " + form["type"] + ": " + form["message"] + " (version " + form["version"] + ")" + Environment.NewLine + form["stack"] + Environment.NewLine;
                File.AppendAllText("reports.log", report);
                Console.Write("Error report: " + report);
                answer = "{\"response\": {\"status\": {\"code\": 0, \"message\": \"Success\"}}}";
            }
            else if (path.EndsWith("/song/identify"))
            {
                string code = form["code"];
                string[] song;
                if (string.IsNullOrEmpty(code))
                    answer = "{\"response\": {\"status\": {\"code\": 4, \"message\": \"Missing parameter: code\"}}}";
                else if (catalogue.TryGetValue(code, out song))
                    answer = "{\"response\": {\"status\": {\"code\": 0, \"message\": \"Success\"}, \"songs\": [{\"title\": " + Json(song[0]) + ", \"artist_name\": " + Json(song[1]) + "}]}}";
                else
                    answer = "{\"response\": {\"status\": {\"code\": 0, \"message\": \"Success\"}, \"songs\": []}}";
            }
            else
            {
                context.Response.StatusCode = 404;
                answer = "{}";
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static string Json(string text)
        {
            return "\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }
    }
}
