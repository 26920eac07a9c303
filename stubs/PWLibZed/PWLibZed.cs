// Stand-in for the maker's PWLibZed graph helpers on ZedGraph.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZedGraph;

namespace PWLib.Drawing
{
    /// <summary>
    ///   Hands out distinct colours for successive curves.
    /// </summary>
    public class GraphColors
    {
        private static readonly Color[] Palette =
        {
            Color.Red, Color.Blue, Color.Green, Color.DarkOrange, Color.Purple, Color.Teal, Color.Brown, Color.Magenta,
        };
        private int _next;

        public Color NextColor()
        {
            return Palette[_next++ % Palette.Length];
        }
    }
}

namespace PWLibZed
{
    /// <summary>
    ///   A line whose last point is marked, so the newest value stands out.
    /// </summary>
    public class LineItemWithCursor : LineItem
    {
        private LineItemWithCursor(string label, IPointList points, Color color)
            : base(label, points ?? new PointPairList(), color, SymbolType.None)
        {
        }

        public static LineItemWithCursor Add(GraphPane pane, string label, IPointList points, Color color)
        {
            var line = new LineItemWithCursor(label, points, color);
            pane.CurveList.Add(line);
            return line;
        }

        public override void Draw(Graphics g, GraphPane pane, int pos, float scaleFactor)
        {
            base.Draw(g, pane, pos, scaleFactor);
            if (Points.Count == 0 || !IsVisible) { return; }
            var last = Points[Points.Count - 1];
            PointF at = pane.GeneralTransform(last.X, last.Y, CoordType.AxisXYScale);
            using (var pen = new Pen(Color, 2)) {
                g.DrawEllipse(pen, at.X - 5, at.Y - 5, 10, 10);
            }
        }
    }

    /// <summary>
    ///   A point list whose points are shown through an optional transformation.
    /// </summary>
    public class TransformablePointList : IPointListEdit
    {
        private readonly PointPairList _points = new PointPairList();

        public Func<PointPair, PointPair> Transformation { get; set; }

        public PointPair this[int index]
        {
            get { return Transformation == null ? _points[index] : Transformation(_points[index]); }
            set { _points[index] = value; }
        }

        public int Count => _points.Count;
        public void Add(PointPair point) => _points.Add(point);
        public void Add(double x, double y) => _points.Add(x, y);
        public void RemoveAt(int index) => _points.RemoveAt(index);
        public void Clear() => _points.Clear();
        public object Clone() => new TransformablePointList { Transformation = Transformation }.With(_points);

        private TransformablePointList With(PointPairList points)
        {
            _points.AddRange(points);
            return this;
        }
    }

    public static class ContextMenuAdditions
    {
        /// <summary>
        ///   Adds "Copy data as text" to the graph's context menu: every curve's points, tab-separated.
        /// </summary>
        public static void AddToGraph(ZedGraphControl graph)
        {
            graph.ContextMenuBuilder += (sender, menu, mousePt, state) => {
                var item = new ToolStripMenuItem("Copy data as text");
                item.Click += (s, e) => Clipboard.SetText(CurvesAsText(graph.GraphPane));
                menu.Items.Add(item);
            };
        }

        private static string CurvesAsText(GraphPane pane)
        {
            var sb = new StringBuilder();
            foreach (var curve in pane.CurveList) {
                sb.AppendLine(curve.Label.Text);
                for (int i = 0; i < curve.Points.Count; i++) {
                    sb.AppendLine(curve.Points[i].X + "\t" + curve.Points[i].Y);
                }
            }
            return sb.ToString();
        }
    }

    public static class CurveSelector
    {
        /// <summary>
        ///   A click on a curve selects it: drawn thick, the others thin.
        /// </summary>
        public static void EnableCurveSelection(ZedGraphControl graph)
        {
            graph.MouseClick += (s, e) => {
                CurveItem nearest;
                int index;
                if (!graph.GraphPane.FindNearestPoint(e.Location, out nearest, out index)) { return; }
                foreach (var line in graph.GraphPane.CurveList.OfType<LineItem>()) {
                    line.Line.Width = line == nearest ? 3 : 1;
                }
                graph.Invalidate();
            };
        }
    }
}
