using System;
using System.Drawing;
using System.Windows.Forms;

#nullable enable
namespace AwesomeShapeControl
{
    /// <summary>
    /// Straight line from StartPoint to EndPoint, in the control's own coordinates; the part
    /// outside the control's bounds is not drawn. As an IShape it has two points: 0 is the start
    /// and 1 the end.
    /// </summary>
    public class Line : Control, IShape
    {
        private Point mStartPoint;
        private Point mEndPoint;
        private Color mLineColor = Color.Black;

        public Line()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
        }

        public Point StartPoint
        {
            get { return mStartPoint; }
            set { mStartPoint = value; Invalidate(); }
        }

        public Point EndPoint
        {
            get { return mEndPoint; }
            set { mEndPoint = value; Invalidate(); }
        }

        public Color LineColor
        {
            get { return mLineColor; }
            set { mLineColor = value; Invalidate(); }
        }

        #region IShape

        public int PointCount
        {
            get { return 2; }
        }

        public Point GetPoint(int i)
        {
            switch (i)
            {
                case 0: return StartPoint;
                case 1: return EndPoint;
                default: throw new ArgumentOutOfRangeException(nameof(i));
            }
        }

        public void SetPoint(int i, Point p)
        {
            switch (i)
            {
                case 0: StartPoint = p; break;
                case 1: EndPoint = p; break;
                default: throw new ArgumentOutOfRangeException(nameof(i));
            }
        }

        /// <summary>
        /// A line always has two points, so this is never raised.
        /// </summary>
        event EventHandler? IShape.PointCountChanged
        {
            add { }
            remove { }
        }

        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new Pen(mLineColor))
            {
                e.Graphics.DrawLine(pen, mStartPoint, mEndPoint);
            }
        }
    }
}
#nullable restore
