// Stand-in for GMap.NET, the map control that renders Google map tiles, which cannot be had here.
// A plain stand-in: it paints an empty map area with the position and zoom, and repaints when Zoom changes.
using System.Drawing;
using System.Windows.Forms;

namespace GMap.NET
{
    public enum AccessMode { ServerOnly, ServerAndCache, CacheOnly }

    public struct PointLatLng
    {
        public PointLatLng(double lat, double lng) { Lat = lat; Lng = lng; }
        public double Lat { get; }
        public double Lng { get; }
    }

    public class GMaps
    {
        public static readonly GMaps Instance = new GMaps();
        public AccessMode Mode { get; set; }
    }
}

namespace GMap.NET.MapProviders
{
    public class GMapProvider { }
    public static class GMapProviders { public static readonly GMapProvider GoogleMap = new GMapProvider(); }
}

namespace GMap.NET.WindowsForms
{
    public class GMapControl : UserControl
    {
        double zoom = 1;
        PointLatLng position;

        public GMapControl() { BackColor = Color.Gainsboro; DoubleBuffered = true; }

        public MapProviders.GMapProvider MapProvider { get; set; }
        public MouseButtons DragButton { get; set; }
        public PointLatLng Position { get { return position; } set { position = value; Invalidate(); } }
        public double Zoom { get { return zoom; } set { if (zoom != value) { zoom = value; Invalidate(); } } }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawString("Mapa: " + position.Lat + ", " + position.Lng + "  zoom " + zoom, Font, Brushes.DimGray, 10, 10);
            base.OnPaint(e);
        }
    }
}
