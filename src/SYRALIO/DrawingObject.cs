/*
 * Defines the state that every drawn shape carries, plus a clone helper. Plain fields with
 * matching properties hold the ID, name, layer, sub-layers, color, width, dash style, tag and an
 * InfoTable of extra values. Derived shapes implement Move, and may call SetStyle from their
 * constructors. They may also override CopyParts, because CloneObject first copies every field
 * shallowly and then lets CopyParts give the copy its own arrays or lists.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SYRALIO
{
    /// <summary>
    /// 図形オブジェクトの基本クラス(ID、名称、レイヤ、色、線幅、線種、付加情報)
    /// </summary>
    public abstract class DrawingObject
    {
        /// <summary>
        /// 座標の一致・向きの判定に使う許容差(mm)
        /// </summary>
        public const float Tolerance = 0.01f;

        /// <summary>
        /// Zero on a fresh copy from CloneObject; DrawingObjects.Copy replaces it with the panel's
        /// highest ID plus one when the collection has an owner.
        /// </summary>
        private int m_Id = 0;
        private string m_Name = string.Empty;
        private string m_Layer = string.Empty;
        /// <summary>
        /// Holds comma-separated names; DrawingObjects.IsVisible splits it on ',' without trimming,
        /// so "A, B" yields " B" as the second name.
        /// </summary>
        private string m_SubLayer = string.Empty;
        private Color m_Color = Color.Black;
        private float m_Width = 1.0f;
        private DashStyle m_Style = DashStyle.Solid;
        private string m_Tag = string.Empty;
        private InfoTable m_Info = new InfoTable();

        #region プロパティ
        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        public string Layer
        {
            get { return m_Layer; }
            set { m_Layer = value; }
        }
        /// <summary>
        /// サブレイヤ(カンマ区切りで複数)
        /// </summary>
        public string SubLayer
        {
            get { return m_SubLayer; }
            set { m_SubLayer = value; }
        }
        public Color Color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }
        public float Width
        {
            get { return m_Width; }
            set { m_Width = value; }
        }
        /// <summary>
        /// 実寸(mm)とみなした線幅
        /// </summary>
        public float RealWidth
        {
            // Returns the stored width unchanged, with no unit conversion.
            get { return m_Width; }
        }
        public DashStyle Style
        {
            get { return m_Style; }
            set { m_Style = value; }
        }
        public string Tag
        {
            get { return m_Tag; }
            set { m_Tag = value; }
        }
        /// <summary>
        /// 付加情報(キーは自由な文字列)
        /// </summary>
        public InfoTable Info
        {
            get { return m_Info; }
            set { m_Info = value; }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 移動する
        /// </summary>
        public abstract void Move(float dx, float dy);

        /// <summary>
        /// 複製する(IDは0、付加情報は別の表)
        /// </summary>
        protected internal DrawingObject CloneObject()
        {
            // MemberwiseClone copies every field, so at first the copy's reference fields point to
            // the same InfoTable and the same arrays or lists as the original; the next lines
            // replace them.
            DrawingObject obj = (DrawingObject)this.MemberwiseClone();
            obj.m_Id = 0;
            obj.m_Info = m_Info.Clone();
            obj.CopyParts();
            return obj;
        }
        /// <summary>
        /// 複製で共有した配列・リストを自分用に作り直す
        /// </summary>
        protected virtual void CopyParts()
        {
        }
        /// <summary>
        /// 名称、色、線幅、線種、レイヤを設定する(コンストラクタ用)
        /// </summary>
        protected void SetStyle(string name, Color color, float width, DashStyle style, string layer)
        {
            m_Name = name;
            m_Color = color;
            m_Width = width;
            m_Style = style;
            m_Layer = layer;
        }
        /// <summary>
        /// (dx, dy)移動した点
        /// </summary>
        protected static PointF Offset(PointF p, float dx, float dy)
        {
            return new PointF(p.X + dx, p.Y + dy);
        }
        #endregion
    }

    /// <summary>
    /// 付加情報の表(キー→値)
    /// </summary>
    public class InfoTable : Hashtable
    {
        /// <summary>
        /// 値を設定する(キーがなければ追加)
        /// </summary>
        public void Set(string key, object value)
        {
            // Hashtable's indexer adds the key when it is missing and overwrites the value when it
            // is present, so repeated calls keep one entry per key.
            this[key] = value;
        }
        /// <summary>
        /// 複製する
        /// </summary>
        public new InfoTable Clone()
        {
            InfoTable table = new InfoTable();
            // Copies entries one by one into a new table; the values themselves are not copied, so
            // a reference-type value is shared by both tables.
            foreach (DictionaryEntry entry in this) table[entry.Key] = entry.Value;
            return table;
        }
    }
}
