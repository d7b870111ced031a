// Stand-in for System.Device.Location (Mono lacks it): a watcher on a machine with no location sensor, which never gets a position.
using System;

namespace System.Device.Location
{
    public class GeoCoordinateWatcher : IDisposable
    {
        private readonly GeoPosition<GeoCoordinate> position = new GeoPosition<GeoCoordinate>(DateTimeOffset.MinValue, GeoCoordinate.Unknown);

        public GeoPosition<GeoCoordinate> Position
        {
            get { return position; }
        }

        /// <summary>
        /// No sensor answers, so the start never succeeds within the timeout.
        /// </summary>
        public bool TryStart(bool suppressPermissionPrompt, TimeSpan timeout)
        {
            return false;
        }

        public void Dispose()
        {
        }
    }

    public class GeoPosition<T>
    {
        public GeoPosition(DateTimeOffset timestamp, T position)
        {
            Timestamp = timestamp;
            Location = position;
        }

        public DateTimeOffset Timestamp { get; set; }

        public T Location { get; set; }
    }

    public class GeoCoordinate
    {
        public static readonly GeoCoordinate Unknown = new GeoCoordinate();

        public GeoCoordinate()
        {
            Latitude = double.NaN;
            Longitude = double.NaN;
        }

        public GeoCoordinate(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; private set; }

        public double Longitude { get; private set; }

        public bool IsUnknown
        {
            get { return double.IsNaN(Latitude) || double.IsNaN(Longitude); }
        }
    }
}
