// Starts the outside-service stand-ins of this folder on this machine.
using System;
using System.IO;
using System.Threading;

namespace OutsideServices
{
    public static class Program
    {
        /// <summary>
        /// Arguments: name=port pairs (shift4, econduit, sms, smtp, places, s3) and data=folder for
        /// the mail and S3 files; with no names, all start on their default ports.
        /// </summary>
        public static void Main(string[] args)
        {
            var ports = new System.Collections.Generic.Dictionary<string, int> { { "shift4", 5581 }, { "econduit", 5582 }, { "sms", 5583 }, { "smtp", 2525 }, { "places", 5584 }, { "s3", 5585 } };
            var data = Path.Combine(Path.GetTempPath(), "OutsideServices");
            var chosen = new System.Collections.Generic.Dictionary<string, int>();
            foreach (var arg in args)
            {
                var pair = arg.Split('=');
                if (pair[0] == "data") data = pair[1];
                else chosen[pair[0]] = pair.Length > 1 ? int.Parse(pair[1]) : ports[pair[0]];
            }
            if (chosen.Count == 0) chosen = ports;
            foreach (var pair in chosen)
            {
                switch (pair.Key)
                {
                    case "shift4": new Shift4Service().Start(pair.Value); break;
                    case "econduit": new EConduitService().Start(pair.Value); break;
                    case "sms": new SmsService().Start(pair.Value); break;
                    case "smtp": new SmtpSink(Path.Combine(data, "mail")).Start(pair.Value); break;
                    case "places": new PlacesService().Start(pair.Value); break;
                    case "s3": new S3Service(Path.Combine(data, "s3")).Start(pair.Value); break;
                    default: throw new ArgumentException("Unknown stand-in: " + pair.Key);
                }
                Console.WriteLine(pair.Key + " stand-in on 127.0.0.1:" + pair.Value);
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
