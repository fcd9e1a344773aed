// Stand-in for System.Device.Location (the Windows location device; Mono has no System.Device).
// It has only what Services.BuscarLocalizacion uses. The position is read from the environment
// variable GEO_POSICION as "latitude:longitude" (dot decimals); unset or unreadable, the position
// is unknown.
using System;
using System.Globalization;

namespace System.Device.Location
{
    public class GeoCoordinate
    {
        public static readonly GeoCoordinate Unknown = new GeoCoordinate(double.NaN, double.NaN);

        public GeoCoordinate(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }

        public bool IsUnknown => double.IsNaN(Latitude) || double.IsNaN(Longitude);
    }

    public class GeoPosition<T>
    {
        public T Location { get; set; }
    }

    public class GeoCoordinateWatcher : IDisposable
    {
        public GeoPosition<GeoCoordinate> Position { get; } = new GeoPosition<GeoCoordinate> { Location = GeoCoordinate.Unknown };

        public bool TryStart(bool suppressPermissionPrompt, TimeSpan timeout)
        {
            string[] partes = (Environment.GetEnvironmentVariable("GEO_POSICION") ?? "").Split(':');
            double latitud, longitud;
            if (partes.Length != 2
                || !double.TryParse(partes[0], NumberStyles.Float, CultureInfo.InvariantCulture, out latitud)
                || !double.TryParse(partes[1], NumberStyles.Float, CultureInfo.InvariantCulture, out longitud))
            {
                return false;
            }
            Position.Location = new GeoCoordinate(latitud, longitud);
            return true;
        }

        public void Dispose() { }
    }
}
