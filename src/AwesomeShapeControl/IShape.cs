/*
 * Contract for a shape whose points can be read and set by index, with an event for point-count
 * changes.
 */
using System;
using System.Drawing;

#nullable enable
namespace AwesomeShapeControl
{
    public interface IShape
    {
        int PointCount { get; }

        Point GetPoint(int i);
        void SetPoint(int i, Point p);

        event EventHandler? PointCountChanged;
    }
}
#nullable restore
