// Stand-in for Amazon S3, reached by the AWSSDK.S3 client in path style (http://host:port/bucket/key): it stores the objects put to it in its folder and serves them back.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace OutsideServices
{
    public class S3Service : StandIn
    {
        public S3Service(string folder)
        {
            Folder = folder;
        }

        public string Folder { get; private set; }

        protected override void Handle(HttpListenerContext context)
        {
            // Requests are served without checking any AWS signature or credentials, which S3
            // requires for every request that is not public.
            var path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/');
            var file = Path.GetFullPath(Path.Combine(Folder, path.Replace('/', Path.DirectorySeparatorChar)));
            if (!file.StartsWith(Path.GetFullPath(Folder)) || path.Length == 0)
            {
                Error(context, 400, "InvalidRequest", path);
                return;
            }
            var isBucket = !path.TrimEnd('/').Contains('/');
            switch (context.Request.HttpMethod)
            {
                case "PUT":
                    if (isBucket)
                    {
                        Directory.CreateDirectory(file);
                        Send(context, 200, "application/xml", new byte[0]);
                        return;
                    }
                    var data = ReadBytes(context);
                    if ((context.Request.Headers["x-amz-content-sha256"] ?? "").StartsWith("STREAMING-") || (context.Request.Headers["Content-Encoding"] ?? "").Contains("aws-chunked")) data = Unchunk(data);
                    // Missing folders are made as needed, so an object can be put into a bucket
                    // that was never created, where S3 answers 404 NoSuchBucket.
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    File.WriteAllBytes(file, data);
                    using (var md5 = MD5.Create())
                    {
                        context.Response.AddHeader("ETag", "\"" + string.Concat(md5.ComputeHash(data).Select(b => b.ToString("x2"))) + "\"");
                    }
                    Send(context, 200, "application/xml", new byte[0]);
                    return;
                case "GET":
                case "HEAD":
                    if (!File.Exists(file))
                    {
                        Error(context, 404, "NoSuchKey", path);
                        return;
                    }
                    var bytes = File.ReadAllBytes(file);
                    // Only Last-Modified comes back, and the type is guessed from the extension,
                    // while S3 also returns the ETag and the Content-Type stored at upload.
                    context.Response.AddHeader("Last-Modified", File.GetLastWriteTimeUtc(file).ToString("R"));
                    if (context.Request.HttpMethod == "HEAD")
                    {
                        context.Response.ContentLength64 = bytes.Length;
                        context.Response.Close();
                        return;
                    }
                    Send(context, 200, ContentType(file), bytes);
                    return;
                case "DELETE":
                    if (File.Exists(file)) File.Delete(file);
                    Send(context, 204, "application/xml", new byte[0]);
                    return;
                default:
                    Error(context, 405, "MethodNotAllowed", path);
                    return;
            }
        }

        /// <summary>
        /// Takes the payload out of the aws-chunked framing ("size[;chunk-signature=...]\r\n data \r\n"
        /// up to a zero-size chunk and its trailers).
        /// </summary>
        private static byte[] Unchunk(byte[] data)
        {
            var output = new MemoryStream();
            var position = 0;
            while (position < data.Length)
            {
                var lineEnd = Array.IndexOf(data, (byte)'\n', position);
                var header = Encoding.ASCII.GetString(data, position, lineEnd - position).Trim();
                var size = Convert.ToInt32(header.Split(';')[0], 16);
                if (size == 0) break;
                output.Write(data, lineEnd + 1, size);
                position = lineEnd + 1 + size + 2;
            }
            return output.ToArray();
        }

        private static string ContentType(string file)
        {
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".png": return "image/png";
                case ".jpg":
                case ".jpeg": return "image/jpeg";
                case ".gif": return "image/gif";
                case ".bmp": return "image/bmp";
                default: return "application/octet-stream";
            }
        }

        private static void Error(HttpListenerContext context, int status, string code, string resource)
        {
            Send(context, status, "application/xml", Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?><Error><Code>" + code + "</Code><Message>" + code + "</Message><Resource>/" + System.Security.SecurityElement.Escape(resource) + "</Resource></Error>"));
        }
    }
}
