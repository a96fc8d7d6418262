/*
 * Saves and loads the panel as XML, optionally gzip-compressed, and packs or unpacks ZIP archives.
 * Objects are handled by reflection: every instance field that GetFields returns becomes XML.
 * InfoTables become Item lists, other lists become nested elements, and everything else becomes an
 * attribute through ToText and FromText. Load needs the same compress flag that Save used, since
 * nothing detects compression; the guides flag only decides, through GetCollections, which
 * collection elements are written or read. Each public method wraps any exception in an
 * ApplicationException whose message ends with the class and method name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace SYRALIO
{
    /// <summary>
    /// 描画パネルのファイル入出力。
    /// XMLは&lt;DrawingPanel&gt;(属性にグリッド数)の下に&lt;JobInfo&gt;と各コレクション(&lt;Lines&gt;など)を持ち、
    /// オブジェクトはクラス名の要素にフィールド(m_を除く名前)を属性、付加情報と開口を子要素として書く
    /// </summary>
    public partial class DrawingPanel
    {
        #region 保存・読込
        /// <summary>
        /// XMLファイルに保存する(ガイドは保存しない)
        /// </summary>
        public void Save(string fileName)
        {
            Save(fileName, false, false);
        }
        /// <summary>
        /// XMLファイルに保存する(compressならGZip圧縮、guidesならガイドも保存)
        /// </summary>
        public void Save(string fileName, bool compress, bool guides)
        {
            try
            {
                // Grid counts become attributes and the job info becomes the first child, ahead of
                // one element per collection, named by its key in GetCollections.
                XElement root = new XElement("DrawingPanel", new XAttribute("XGrid", XGrid), new XAttribute("YGrid", YGrid), WriteInfo("JobInfo", m_JobInfo));
                foreach (KeyValuePair<string, IDrawingObjects> objects in GetCollections(guides))
                {
                    root.Add(new XElement(objects.Key, objects.Value.Cast<object>().Select(o => WriteObject(o))));
                }
                // The GZipStream is disposed before the file, and disposing it flushes the
                // compressed tail; File.Create overwrites an existing file.
                using (Stream file = File.Create(fileName))
                using (Stream stream = compress ? new GZipStream(file, CompressionMode.Compress) : file)
                {
                    root.Save(stream);
                }
                m_Changed = false;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".Save)");
            }
        }
        /// <summary>
        /// XMLファイルを読み込む(今のオブジェクトと物件情報は消す。compressならGZip圧縮、guidesならガイドも読む)
        /// </summary>
        public new void Load(string fileName, bool compress, bool guides)
        {
            try
            {
                XElement root;
                using (Stream file = File.OpenRead(fileName))
                using (Stream stream = compress ? new GZipStream(file, CompressionMode.Decompress) : file)
                {
                    // The whole file is parsed before ClearAll, so a file that cannot be opened or
                    // parsed leaves the current drawing as it was.
                    root = XElement.Load(stream);
                }
                ClearAll(true);
                ReadInfo(root.Element("JobInfo"), m_JobInfo);
                // A missing attribute keeps the current grid count; a non-integer value throws and
                // ends up as an ApplicationException.
                XGrid = (int?)root.Attribute("XGrid") ?? XGrid;
                YGrid = (int?)root.Attribute("YGrid") ?? YGrid;
                foreach (KeyValuePair<string, IDrawingObjects> objects in GetCollections(guides))
                {
                    XElement element = root.Element(objects.Key);
                    if (element == null) continue;
                    // AddObject casts to the collection's element type, so an element of another
                    // class under a collection throws.
                    foreach (XElement item in element.Elements()) objects.Value.AddObject((DrawingObject)ReadObject(item));
                }
                m_Changed = false;
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".Load)");
            }
        }
        /// <summary>
        /// ファイルをZIPにまとめる(エントリ名はファイル名)
        /// </summary>
        public void SaveZip(string fileName, string[] files)
        {
            try
            {
                if (File.Exists(fileName)) File.Delete(fileName);
                using (ZipArchive zip = ZipFile.Open(fileName, ZipArchiveMode.Create))
                {
                    // Entries carry only the file name, so two inputs with the same name in
                    // different folders become two entries with one name.
                    foreach (string file in files) zip.CreateEntryFromFile(file, Path.GetFileName(file));
                }
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".SaveZip)");
            }
        }
        /// <summary>
        /// ZIPをフォルダに展開する(フォルダが空文字ならZIPと同じフォルダ、同名のファイルは上書き)
        /// </summary>
        public void LoadZip(string fileName, string folder)
        {
            try
            {
                if (folder == string.Empty) folder = Path.GetDirectoryName(Path.GetFullPath(fileName));
                using (ZipArchive zip = ZipFile.OpenRead(fileName))
                {
                    // entry.Name drops any folder part stored in the archive, so every file lands
                    // directly in folder; the true argument overwrites existing files.
                    foreach (ZipArchiveEntry entry in zip.Entries) entry.ExtractToFile(Path.Combine(folder, entry.Name), true);
                }
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message + "(" + m_ClassName + ".LoadZip)");
            }
        }
        #endregion

        #region XML変換
        /// <summary>
        /// オブジェクトを要素にする
        /// </summary>
        private static XElement WriteObject(object obj)
        {
            XElement element = new XElement(obj.GetType().Name);
            foreach (FieldInfo field in GetFields(obj.GetType()))
            {
                object value = field.GetValue(obj);
                // Drops the first two characters, so m_Color is written as Color; ReadObject makes
                // the same cut to map the name back to the field.
                string name = field.Name.Substring(2);
                // PointF[] is kept out of the IList branch because arrays implement IList; it is
                // written as one attribute of coordinate pairs instead. Null fields are left out
                // entirely.
                if (value is InfoTable) element.Add(WriteInfo(name, (InfoTable)value));
                else if (value is IList && !(value is PointF[])) element.Add(new XElement(name, ((IList)value).Cast<object>().Select(o => WriteObject(o))));
                else if (value != null) element.SetAttributeValue(name, ToText(value));
            }
            return element;
        }
        /// <summary>
        /// 要素からオブジェクトを作る(図形オブジェクトと開口のみ)
        /// </summary>
        private static object ReadObject(XElement element)
        {
            // The element name is looked up as a type in DrawingObject's assembly and namespace;
            // anything that is not a DrawingObject, apart from OpenObject, is refused before any
            // instance is made.
            Type type = typeof(DrawingObject).Assembly.GetType(typeof(DrawingObject).Namespace + "." + element.Name.LocalName);
            if (type == null || !(typeof(DrawingObject).IsAssignableFrom(type) || type == typeof(OpenObject))) throw new ApplicationException(element.Name.LocalName + "は図形オブジェクトではありません。");
            // Creates the object without running a constructor or field initializers, so a field
            // with no attribute or child stays zero, null or default instead of getting its
            // declared initial value.
            object obj = FormatterServices.GetUninitializedObject(type);
            foreach (FieldInfo field in GetFields(type))
            {
                string name = field.Name.Substring(2);
                XElement child = element.Element(name);
                XAttribute attribute = element.Attribute(name);
                // InfoTable fields are always set, to an empty table when the child element is
                // absent, because ReadInfo returns the cleared table for a null element.
                if (field.FieldType == typeof(InfoTable)) field.SetValue(obj, ReadInfo(child, new InfoTable()));
                else if (child != null)
                {
                    // The field's own type is instantiated, so a list field must have a concrete
                    // type with a parameterless constructor, such as List<T>.
                    IList list = (IList)Activator.CreateInstance(field.FieldType);
                    foreach (XElement item in child.Elements()) list.Add(ReadObject(item));
                    field.SetValue(obj, list);
                }
                else if (attribute != null) field.SetValue(obj, FromText(attribute.Value, field.FieldType));
            }
            if (obj is PolygonObject) ((PolygonObject)obj).SetSide();
            return obj;
        }
        /// <summary>
        /// 保存するフィールド(基本クラスのものを含む)
        /// </summary>
        private static IEnumerable<FieldInfo> GetFields(Type type)
        {
            for (Type t = type; t != typeof(object); t = t.BaseType)
            {
                // Using DeclaredOnly at each level of the base-type walk also picks up private
                // fields of base classes, which a single GetFields on the derived type would miss;
                // the derived type's fields come first.
                foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!field.IsNotSerialized) yield return field;
                }
            }
        }
        /// <summary>
        /// 付加情報を要素にする(値の型名を付ける)
        /// </summary>
        private static XElement WriteInfo(string name, InfoTable table)
        {
            XElement element = new XElement(name);
            foreach (DictionaryEntry entry in table)
            {
                XElement item = new XElement("Item", new XAttribute("Key", entry.Key));
                if (entry.Value != null)
                {
                    item.SetAttributeValue("Type", entry.Value.GetType().FullName);
                    item.Value = ToText(entry.Value);
                }
                element.Add(item);
            }
            return element;
        }
        /// <summary>
        /// 要素から付加情報を読む(型が分からない値は文字列)
        /// </summary>
        private static InfoTable ReadInfo(XElement element, InfoTable table)
        {
            table.Clear();
            if (element == null) return table;
            foreach (XElement item in element.Elements("Item"))
            {
                XAttribute typeName = item.Attribute("Type");
                // Type.GetType with a bare full name finds only types in the calling assembly or
                // the core library. A type that is unresolved or not IConvertible, such as Color,
                // keeps the raw text, so a stored Color "Red" reads back as the string "Red".
                Type type = (typeName == null) ? null : Type.GetType(typeName.Value);
                if (typeName == null) table[item.Attribute("Key").Value] = null;
                else if (type != null && typeof(IConvertible).IsAssignableFrom(type)) table[item.Attribute("Key").Value] = FromText(item.Value, type);
                else table[item.Attribute("Key").Value] = item.Value;
            }
            return table;
        }
        /// <summary>
        /// 値を文字列にする(数値は往復できる書式)
        /// </summary>
        private static string ToText(object value)
        {
            CultureInfo c = CultureInfo.InvariantCulture;
            if (value is PointF) return ToText(((PointF)value).X) + "," + ToText(((PointF)value).Y);
            if (value is SizeF) return ToText(((SizeF)value).Width) + "," + ToText(((SizeF)value).Height);
            if (value is PointF[]) return string.Join(" ", ((PointF[])value).Select(p => ToText(p)));
            // Known colors are written by name and all others as a signed ARGB integer: opaque red
            // from FromArgb(255, 0, 0) is not a known color, so it becomes "-65536".
            if (value is Color) return ((Color)value).IsKnownColor ? ((Color)value).Name : ((Color)value).ToArgb().ToString(c);
            if (value is Font) return ((Font)value).Name + "," + ToText(((Font)value).Size) + "," + (int)((Font)value).Style + "," + (int)((Font)value).Unit;
            if (value is float || value is double) return ((IFormattable)value).ToString("R", c);
            return Convert.ToString(value, c);
        }
        /// <summary>
        /// 文字列を型の値にする
        /// </summary>
        private static object FromText(string text, Type type)
        {
            CultureInfo c = CultureInfo.InvariantCulture;
            string[] s = text.Split(',');
            if (type == typeof(PointF)) return new PointF(float.Parse(s[0], c), float.Parse(s[1], c));
            if (type == typeof(SizeF)) return new SizeF(float.Parse(s[0], c), float.Parse(s[1], c));
            // Pairs are split on spaces, then each pair on its comma: "0,0 10,5" gives two points.
            if (type == typeof(PointF[])) return text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(p => (PointF)FromText(p, typeof(PointF))).ToArray();
            // A trailing digit marks the ARGB form that ToText writes, so "-65536" goes to
            // FromArgb and "Red" goes to FromName.
            if (type == typeof(Color)) return char.IsDigit(text.Last()) ? Color.FromArgb(int.Parse(text, c)) : Color.FromName(text);
            if (type == typeof(Font)) return new Font(s[0], float.Parse(s[1], c), (FontStyle)int.Parse(s[2], c), (GraphicsUnit)int.Parse(s[3], c));
            if (type.IsEnum) return Enum.Parse(type, text);
            return Convert.ChangeType(text, type, c);
        }
        #endregion
    }
}
