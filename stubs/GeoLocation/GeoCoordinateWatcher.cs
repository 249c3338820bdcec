// Stand-in for System.Device.Location (the .NET Framework location service, which Mono lacks),
// written for TeldeVan with the members the code calls. No location sensor is attached here:
// TryStart reports that no position could be had and Position stays unknown, so the caller takes
// its own "location unknown" path. A test may set GeoCoordinateWatcher.SimulatedLocation to a
// coordinate to have one reported.
using System;

namespace System.Device.Location
{
    public enum GeoPositionStatus { Ready, Initializing, NoData, Disabled }

    public enum GeoPositionPermission { Unknown, Granted, Denied }

    public enum GeoPositionAccuracy { Default, High }

    public class GeoCoordinate : IEquatable<GeoCoordinate>
    {
        public static readonly GeoCoordinate Unknown = new GeoCoordinate();

        public GeoCoordinate() { Latitude = double.NaN; Longitude = double.NaN; }

        public GeoCoordinate(double latitude, double longitude)
        {
            if (latitude < -90 || latitude > 90) throw new ArgumentOutOfRangeException(nameof(latitude));
            if (longitude < -180 || longitude > 180) throw new ArgumentOutOfRangeException(nameof(longitude));
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }

        public bool IsUnknown => double.IsNaN(Latitude) || double.IsNaN(Longitude);

        public bool Equals(GeoCoordinate other) => other != null && (IsUnknown ? other.IsUnknown : Latitude == other.Latitude && Longitude == other.Longitude);
        public override bool Equals(object obj) => Equals(obj as GeoCoordinate);
        public override int GetHashCode() => Latitude.GetHashCode() ^ Longitude.GetHashCode();
        public override string ToString() => IsUnknown ? "Unknown" : Latitude.ToString(Globalization.CultureInfo.InvariantCulture) + ", " + Longitude.ToString(Globalization.CultureInfo.InvariantCulture);
    }

    public class GeoPosition<T>
    {
        public GeoPosition() { }
        public GeoPosition(DateTimeOffset timestamp, T position) { Timestamp = timestamp; Location = position; }
        public T Location { get; set; }
        public DateTimeOffset Timestamp { get; set; }
    }

    public class GeoCoordinateWatcher : IDisposable
    {
        /// <summary>The position a simulated sensor reports; null means no sensor (the default).</summary>
        public static GeoCoordinate SimulatedLocation { get; set; }

        public GeoCoordinateWatcher() : this(GeoPositionAccuracy.Default) { }

        public GeoCoordinateWatcher(GeoPositionAccuracy desiredAccuracy)
        {
            DesiredAccuracy = desiredAccuracy;
            Position = new GeoPosition<GeoCoordinate>(DateTimeOffset.MinValue, GeoCoordinate.Unknown);
        }

        public GeoPositionAccuracy DesiredAccuracy { get; }
        public GeoPositionStatus Status { get; private set; } = GeoPositionStatus.NoData;
        public GeoPositionPermission Permission => SimulatedLocation == null ? GeoPositionPermission.Unknown : GeoPositionPermission.Granted;
        public GeoPosition<GeoCoordinate> Position { get; private set; }

        public void Start() => Start(false);

        public void Start(bool suppressPermissionPrompt) => TryStart(suppressPermissionPrompt, TimeSpan.Zero);

        /// <summary>Starts the service; true when a position was obtained within the timeout.</summary>
        public bool TryStart(bool suppressPermissionPrompt, TimeSpan timeout)
        {
            var loc = SimulatedLocation;
            if (loc == null || loc.IsUnknown)
            {
                Status = GeoPositionStatus.NoData;
                Position = new GeoPosition<GeoCoordinate>(DateTimeOffset.MinValue, GeoCoordinate.Unknown);
                return false;
            }
            Status = GeoPositionStatus.Ready;
            Position = new GeoPosition<GeoCoordinate>(DateTimeOffset.Now, loc);
            return true;
        }

        public void Stop() { Status = GeoPositionStatus.NoData; }

        public void Dispose() { Stop(); }
    }
}
