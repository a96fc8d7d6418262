/*
 * Keeps a typed list of shapes for the drawing panel and turns each edit into a change flag on the
 * owning panel. Every add, remove, move, copy and indexer write goes through OnChanged, which sets
 * the owner's Changed; the layer show and hide calls instead ask the owner to redraw. Visibility
 * and selectability are worked out per object from a global default plus an ordered list of layer
 * rules, where the last matching rule wins, and a shown sub-layer can also make an object visible.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace SYRALIO
{
    /// <summary>
    /// 図形オブジェクトのコレクションの基本クラス。
    /// 新しく描くオブジェクトの既定値(レイヤ、色、線幅、線種)と、レイヤごとの表示・選択可否を持つ
    /// </summary>
    public class DrawingObjects<T> : IDrawingObjects, IEnumerable<T> where T : DrawingObject
    {
        /// <summary>
        /// Null when the collection stands alone; then edits and visibility changes notify nobody,
        /// and copies keep ID 0.
        /// </summary>
        private DrawingPanel m_Owner = null;
        protected List<T> m_List = new List<T>();

        // 表示: 全体の既定値、レイヤごとの指定(prefixならLayerで始まるレイヤすべて。後の指定が優先)、表示するサブレイヤ
        private bool m_Visible = true;
        /// <summary>
        /// GetLayer checks the rules in list order; SetLayer re-appends a rule, so the latest
        /// setting for a given layer name and prefix flag wins.
        /// </summary>
        private List<(string Layer, bool Prefix, bool Value)> m_LayerVisible = new List<(string Layer, bool Prefix, bool Value)>();
        /// <summary>
        /// Sub-layer names that make an object visible even when its layer rules hide it;
        /// ShowLayer() and HideLayer() clear the set.
        /// </summary>
        private HashSet<string> m_SubLayerVisible = new HashSet<string>();
        // 選択可否: 全体の既定値、レイヤごとの指定
        private bool m_Enabled = true;
        private List<(string Layer, bool Prefix, bool Value)> m_LayerEnabled = new List<(string Layer, bool Prefix, bool Value)>();

        /// <summary>
        /// ownerは変更時にChangedを立てる描画パネル(なければnull)
        /// </summary>
        public DrawingObjects(DrawingPanel owner)
        {
            m_Owner = owner;
        }

        #region プロパティ
        public int Count
        {
            get { return m_List.Count; }
        }
        public T this[int index]
        {
            get { return m_List[index]; }
            set
            {
                m_List[index] = value;
                OnChanged();
            }
        }
        /// <summary>
        /// 新しく描くオブジェクトのレイヤ、色、線幅、線種
        /// </summary>
        public string Layer { get; set; } = string.Empty;
        public Color Color { get; set; } = Color.Black;
        public float Width { get; set; } = 1.0f;
        public DashStyle Style { get; set; } = DashStyle.Solid;
        #endregion

        #region 追加・削除・移動・複写
        public void Add(T item)
        {
            m_List.Add(item);
            OnChanged();
        }
        public void Remove(T item)
        {
            // List.Remove drops the first element equal to item; Changed is set even when nothing
            // matched.
            m_List.Remove(item);
            OnChanged();
        }
        public void Remove(int index)
        {
            m_List.RemoveAt(index);
            OnChanged();
        }
        public void RemoveRange(List<T> items)
        {
            // Removes every element found in items, not only the first; each element costs a
            // linear search through items.
            m_List.RemoveAll(o => items.Contains(o));
            OnChanged();
        }
        public void Clear()
        {
            m_List.Clear();
            OnChanged();
        }
        /// <summary>
        /// 指定レイヤのオブジェクトを削除する
        /// </summary>
        public void Clear(string[] layers)
        {
            // Matches the exact layer string; objects whose layer only starts with a listed name
            // stay in the list.
            m_List.RemoveAll(o => layers.Contains(o.Layer));
            OnChanged();
        }
        public void Move(T item, float dx, float dy)
        {
            item.Move(dx, dy);
            OnChanged();
        }
        public void Move(int index, float dx, float dy)
        {
            Move(m_List[index], dx, dy);
        }
        /// <summary>
        /// 複写して(dx, dy)移動したものを追加する。IDは描画パネルの最大ID+1
        /// </summary>
        public T Copy(T item, float dx, float dy)
        {
            // CloneObject gives the copy ID 0 and its own InfoTable; if GetMaxId reports 7, the
            // copy gets ID 8, and without an owner it keeps 0.
            T copy = (T)item.CloneObject();
            copy.Move(dx, dy);
            if (m_Owner != null) copy.Id = m_Owner.GetMaxId() + 1;
            Add(copy);
            return copy;
        }
        /// <summary>
        /// 複写して(dx, dy)移動し、名称を付けて追加する
        /// </summary>
        public void Copy(int index, float dx, float dy, string name)
        {
            // The name is set after Add, so the owner's Changed flag is already raised by the time
            // the name changes.
            Copy(m_List[index], dx, dy).Name = name;
        }
        public T SearchById(int id)
        {
            return m_List.Find(o => o.Id == id);
        }
        /// <summary>
        /// 新しく描くオブジェクトに既定のレイヤ、色、線幅、線種を付ける
        /// </summary>
        internal void SetDefault(T item)
        {
            item.Layer = this.Layer;
            item.Color = this.Color;
            item.Width = this.Width;
            item.Style = this.Style;
        }
        protected void OnChanged()
        {
            if (m_Owner != null) m_Owner.Changed = true;
        }
        /// <summary>
        /// レイヤの表示が変わったら描画パネルを描き直す
        /// </summary>
        private void OnVisibleChanged()
        {
            if (m_Owner != null) m_Owner.OnDrawingChanged();
        }
        #endregion

        #region レイヤの表示・選択可否
        /// <summary>
        /// すべてのレイヤを非表示にする
        /// </summary>
        public void HideLayer()
        {
            // Also drops every per-layer rule and every shown sub-layer, so afterwards only the
            // global default of false applies.
            SetVisible(false);
            OnVisibleChanged();
        }
        public void HideLayer(string layer)
        {
            HideLayer(layer, false);
        }
        /// <summary>
        /// レイヤを非表示にする(prefixならlayerで始まるレイヤすべて)
        /// </summary>
        public void HideLayer(string layer, bool prefix)
        {
            SetLayer(m_LayerVisible, layer, prefix, false);
            OnVisibleChanged();
        }
        /// <summary>
        /// すべてのレイヤを表示する
        /// </summary>
        public void ShowLayer()
        {
            SetVisible(true);
            OnVisibleChanged();
        }
        public void ShowLayer(string layer)
        {
            ShowLayer(layer, false);
        }
        /// <summary>
        /// レイヤを表示する(prefixならlayerで始まるレイヤすべて)
        /// </summary>
        public void ShowLayer(string layer, bool prefix)
        {
            SetLayer(m_LayerVisible, layer, prefix, true);
            OnVisibleChanged();
        }
        /// <summary>
        /// サブレイヤにsubLayerを含むオブジェクトを表示する
        /// </summary>
        public void ShowSubLayer(string subLayer)
        {
            m_SubLayerVisible.Add(subLayer);
            OnVisibleChanged();
        }
        /// <summary>
        /// すべてのオブジェクトの選択可否を設定する
        /// </summary>
        public void SetEnabled(bool enabled)
        {
            // Resets every selectability layer rule; unlike the visibility setters, it does not
            // ask the panel to redraw.
            m_Enabled = enabled;
            m_LayerEnabled.Clear();
        }
        public void SetEnabled(string layer, bool enabled)
        {
            SetEnabled(layer, enabled, false);
        }
        /// <summary>
        /// レイヤの選択可否を設定する(prefixならlayerで始まるレイヤすべて)
        /// </summary>
        public void SetEnabled(string layer, bool enabled, bool prefix)
        {
            SetLayer(m_LayerEnabled, layer, prefix, enabled);
        }
        /// <summary>
        /// オブジェクトが表示されるか
        /// </summary>
        public bool IsVisible(T item)
        {
            // An object is visible when its layer rules allow it, or when any of its
            // comma-separated sub-layer names was passed to ShowSubLayer; a shown sub-layer
            // therefore overrides a hidden layer, not the other way round.
            return GetLayer(m_LayerVisible, item.Layer, m_Visible) || item.SubLayer.Split(',').Any(s => m_SubLayerVisible.Contains(s));
        }
        /// <summary>
        /// オブジェクトが選択できるか(表示されていて選択可のレイヤ)
        /// </summary>
        public bool IsEnabled(T item)
        {
            // Requires both the enabled rules and IsVisible, so hiding a layer also makes its
            // objects unselectable.
            return GetLayer(m_LayerEnabled, item.Layer, m_Enabled) && IsVisible(item);
        }
        private void SetVisible(bool visible)
        {
            m_Visible = visible;
            m_LayerVisible.Clear();
            m_SubLayerVisible.Clear();
        }
        private static void SetLayer(List<(string Layer, bool Prefix, bool Value)> layers, string layer, bool prefix, bool value)
        {
            // Removing any entry with the same name and prefix flag before appending keeps one
            // rule per pair and moves it to the end, where it takes priority.
            layers.RemoveAll(l => l.Layer == layer && l.Prefix == prefix);
            layers.Add((layer, prefix, value));
        }
        /// <summary>
        /// レイヤに当たる最後の指定の値(なければ既定値)
        /// </summary>
        private static bool GetLayer(List<(string Layer, bool Prefix, bool Value)> layers, string layer, bool value)
        {
            // Every matching rule overwrites value, so the last one wins. Example: with rules
            // ("A", prefix, hide) then ("A1", exact, show), layer "A1" is shown, "A2" is hidden
            // and "B" takes the default. StartsWith(string) compares culture-sensitively.
            foreach (var l in layers) if (l.Prefix ? layer.StartsWith(l.Layer) : layer == l.Layer) value = l.Value;
            return value;
        }
        #endregion

        void IDrawingObjects.AddObject(DrawingObject item)
        {
            Add((T)item);
        }
        void IDrawingObjects.RemoveObject(DrawingObject item)
        {
            Remove((T)item);
        }
        public IEnumerator<T> GetEnumerator()
        {
            // Enumerates the live list, so adding or removing during a foreach over this
            // collection makes List's enumerator throw.
            return m_List.GetEnumerator();
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_List.GetEnumerator();
        }
    }

    /// <summary>
    /// 型によらずコレクションを扱う(全消去、ファイルからの追加、選択オブジェクトの複写・削除)
    /// </summary>
    internal interface IDrawingObjects : IEnumerable
    {
        void Clear();
        void AddObject(DrawingObject item);
        void RemoveObject(DrawingObject item);
    }
}
