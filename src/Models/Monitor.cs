/*
 * Describes one display: its full bounds, its working area, its name, whether it is primary, and
 * four edge coordinates.
 */
using System.Windows;

namespace AlbeLix.Models
{
    public class Monitor
    {
        /// <summary>
        /// The edges are stored as passed and are not derived from Bounds or WorkingArea, so the
        /// caller decides which rectangle they describe.
        /// </summary>
        public Monitor(Rect bounds, Rect workingArea, string name, bool  isPrimary, double left, double right, double top, double bottom)
        {
            this.Name = name;
            this.IsPrimary = isPrimary;
            this.Bounds = bounds;
            this.WorkingArea = workingArea;
            this.Left = left;
            this.Right = right;
            this.Top = top;
            this.Bottom = bottom;
        }

        public Rect Bounds { get; set; }
        public Rect WorkingArea { get; set; }
        public string Name { get; set; }
        public bool IsPrimary { get; set; }
        public double Left { get; set; }
        public double Right { get; set; }
        public double Top { get; set; }
        public double Bottom { get; set; }
    }
}
