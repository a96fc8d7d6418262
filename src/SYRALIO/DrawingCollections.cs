/*
 * Binds DrawingObjects<T> to each drawing object type and adds searches for that kind; matching
 * runs over the base list m_List, and visibility checks defer to the base IsVisible. Search
 * results are built as new collections with a null owner that hold the same object instances, so
 * editing a found object edits the panel's object. Points and polygons match a location within a
 * distance under 1 on the given layers, and lines match by their end points. StringBuffer is a
 * separate first-in, first-out queue of strings waiting to be placed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace SYRALIO
{
    /// <summary>
    /// 線オブジェクトのコレクション(DrawingPanel.Lines、BaseLines、GuideLines)
    /// </summary>
    public class Lines : DrawingObjects<LineObject>
    {
        public Lines(DrawingPanel owner) : base(owner) { }

        /// <summary>
        /// 既定のレイヤ、色、線幅、線種で線を追加する
        /// </summary>
        public void Add(PointF start, PointF end)
        {
            LineObject line = new LineObject(start, end);
            // Layer, color, width and style come from SetDefault before the line enters the list.
            SetDefault(line);
            Add(line);
        }
        public LineObject SearchByName(string name)
        {
            // Returns the earliest line with that name, or null when none matches.
            return m_List.Find(l => l.Name == name);
        }
        /// <summary>
        /// レイヤの線(includeHiddenがfalseなら表示中の線のみ)
        /// </summary>
        public Lines SearchByLayer(string layer, bool includeHidden)
        {
            Lines lines = new Lines(null);
            // With includeHidden set, the visibility check is skipped entirely.
            foreach (LineObject l in Select(includeHidden)) if (l.Layer == layer) lines.m_List.Add(l);
            return lines;
        }
        /// <summary>
        /// 指定レイヤのうち、両端点が一致する線(向きは問わない、なければnull)
        /// </summary>
        public object SearchByStartEnd(string[] layers, PointF start, PointF end)
        {
            // A temporary line is built only so IsMatch can compare both end points. Hidden lines
            // are also searched, and the result must be cast back to LineObject.
            LineObject line = new LineObject(start, end);
            return m_List.Find(l => layers.Contains(l.Layer) && l.IsMatch(line));
        }
        /// <summary>
        /// 指定した線と交わる線(線分同士)
        /// </summary>
        public IEnumerable<LineObject> GetCrossed(LineObject line)
        {
            // Evaluated lazily over m_List, so changing the list while iterating the result
            // throws.
            return m_List.Where(l => l != line && l.HasCrossPoint(line, false, false));
        }
        public List<LineObject> GetHorizontals(bool includeHidden)
        {
            return Select(includeHidden).Where(l => l.IsHorizontal).ToList();
        }
        public List<LineObject> GetVerticals(bool includeHidden)
        {
            return Select(includeHidden).Where(l => l.IsVertical).ToList();
        }
        public List<LineObject> GetInclines(bool includeHidden)
        {
            return Select(includeHidden).Where(l => l.IsInclined).ToList();
        }
        /// <summary>
        /// alongXなら鉛直線のうちXが最小の線、そうでなければ水平線のうちYが最小の線(なければnull)
        /// </summary>
        public LineObject GetMinLine(bool alongX, bool includeHidden)
        {
            // Sorting uses only the start coordinate, and OrderBy is stable, so ties keep list
            // order.
            return GetOrdered(alongX, includeHidden).FirstOrDefault();
        }
        /// <summary>
        /// alongXなら鉛直線のうちXが最大の線、そうでなければ水平線のうちYが最大の線(なければnull)
        /// </summary>
        public LineObject GetMaxLine(bool alongX, bool includeHidden)
        {
            // Among ties this returns the line added last.
            return GetOrdered(alongX, includeHidden).LastOrDefault();
        }
        private IEnumerable<LineObject> GetOrdered(bool alongX, bool includeHidden)
        {
            return alongX ? GetVerticals(includeHidden).OrderBy(l => l.Sx) : GetHorizontals(includeHidden).OrderBy(l => l.Sy);
        }
        private IEnumerable<LineObject> Select(bool includeHidden)
        {
            return m_List.Where(l => includeHidden || IsVisible(l));
        }
    }

    /// <summary>
    /// 点オブジェクトのコレクション(DrawingPanel.Points、GuidePoints)
    /// </summary>
    public class Points : DrawingObjects<PointObject>
    {
        public Points(DrawingPanel owner) : base(owner) { }

        /// <summary>
        /// 新しく描く点の形状と大きさ(実寸)
        /// </summary>
        public PointShapeEnum Shape { get; set; } = PointShapeEnum.Square;
        public SizeF Size { get; set; } = new SizeF(1.0f, 1.0f);
        /// <summary>
        /// 指定レイヤのうち、位置がpの点(許容差1mm、なければnull)
        /// </summary>
        public object Search(string[] layers, PointF p)
        {
            // The distance must be strictly under 1: a point at (100,100) matches p (100.5,100.5),
            // which is about 0.71 away.
            return m_List.Find(o => layers.Contains(o.Layer) && DrawingPanel.GetDistanceFromPtoP(o.Point, p) < 1.0f);
        }
    }

    /// <summary>
    /// 多角形オブジェクトのコレクション(DrawingPanel.Polygons)
    /// </summary>
    public class Polygons : DrawingObjects<PolygonObject>
    {
        public Polygons(DrawingPanel owner) : base(owner) { }

        public Polygons SearchByLayer(string layer)
        {
            Polygons polygons = new Polygons(null);
            // Unlike the line search, there is no visibility filter here.
            polygons.m_List.AddRange(m_List.Where(o => o.Layer == layer));
            return polygons;
        }
        /// <summary>
        /// 指定レイヤのうち、図心がpの多角形(許容差1mm、なければnull)
        /// </summary>
        public object SearchByGravityCenter(string[] layers, PointF p)
        {
            // Uses the same strict distance-under-1 rule as Points.Search, but against the
            // polygon's GravityCenter.
            return m_List.Find(o => layers.Contains(o.Layer) && DrawingPanel.GetDistanceFromPtoP(o.GravityCenter, p) < 1.0f);
        }
    }

    /// <summary>
    /// 矩形オブジェクトのコレクション(DrawingPanel.Rectangles)
    /// </summary>
    public class Rectangles : DrawingObjects<RectangleObject>
    {
        public Rectangles(DrawingPanel owner) : base(owner) { }

        /// <summary>
        /// 新しく描く矩形の対角線(表示するか、色、線種)
        /// </summary>
        public bool ShowCrossLine { get; set; }
        /// <summary>
        /// These only set the look of new rectangles.
        /// </summary>
        public Color CrossColor { get; set; } = Color.Black;
        public DashStyle CrossStyle { get; set; } = DashStyle.Solid;
    }

    /// <summary>
    /// 文字列オブジェクトのコレクション(DrawingPanel.Strings、GuideStrings)
    /// </summary>
    public class StringObjects : DrawingObjects<StringObject>
    {
        public StringObjects(DrawingPanel owner) : base(owner) { }
    }

    /// <summary>
    /// 円弧オブジェクトのコレクション(DrawingPanel.Arcs)
    /// </summary>
    public class Arcs : DrawingObjects<ArcObject>
    {
        public Arcs(DrawingPanel owner) : base(owner) { }
    }

    /// <summary>
    /// 円オブジェクトのコレクション(DrawingPanel.Circles)
    /// </summary>
    public class Circles : DrawingObjects<CircleObject>
    {
        public Circles(DrawingPanel owner) : base(owner) { }
    }

    /// <summary>
    /// 寸法オブジェクトのコレクション(DrawingPanel.Dimensions)。文字と端部記号の書式を持つ
    /// </summary>
    public class Dimensions : DrawingObjects<DimensionObject>
    {
        public Dimensions(DrawingPanel owner) : base(owner) { }

        /// <summary>
        /// Starts from the system default font.
        /// </summary>
        public Font Font { get; set; } = SystemFonts.DefaultFont;
        /// <summary>
        /// 始点・終点の端部記号の大きさ
        /// </summary>
        public SizeF StartSize { get; set; } = new SizeF(1.0f, 1.0f);
        public SizeF EndSize { get; set; } = new SizeF(1.0f, 1.0f);
    }

    /// <summary>
    /// 文字列追加モードで置く文字列の待ち行列(DrawingPanel.StringBuffer)
    /// </summary>
    public class StringBuffer
    {
        private Queue<StringObject> m_Queue = new Queue<StringObject>();

        /// <summary>
        /// 置く文字列を加える(位置はクリックした点)
        /// </summary>
        public void Add(string text, float angle, Font font)
        {
            // The position stays empty until the string is placed.
            m_Queue.Enqueue(new StringObject(text, PointF.Empty, angle, font));
        }
        public int Count
        {
            get { return m_Queue.Count; }
        }
        /// <summary>
        /// 先頭の文字列を取り出す
        /// </summary>
        public StringObject Take()
        {
            // Throws InvalidOperationException when the queue is empty, so check Count first.
            return m_Queue.Dequeue();
        }
    }
}
