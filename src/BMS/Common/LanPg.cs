/*
 * Loads one XML language pack into two lookup tables, one keyed by numeric text id and one by
 * "Form.Control" key, and serves them to the UI. LoadLanguageByName fills the tables, while
 * GetTextById, GetTextByCtrlName and ShowOnUi only read them. Until a pack loads the tables are
 * empty, so lookups return the caller's default or an empty string.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace BMS.Common
{
    /// <summary>
    /// 语言包：程序目录 File\Language 下的 XML 文件，文件名即语言名。
    /// &lt;Text Id="1"&gt; 按编号取文字，&lt;Ctrl Name="窗体名.控件名"&gt; 为控件文字。
    /// </summary>
    public static class LanPg
    {
        private static readonly string LanguageFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "File", "Language");

        private static Dictionary<double, string> _texts = new Dictionary<double, string>();
        private static Dictionary<string, string> _ctrlTexts = new Dictionary<string, string>();

        /// <summary>
        /// 找到的语言包名称
        /// </summary>
        public static List<string> NameList
        {
            get
            {
                // A missing folder yields an empty list, so LoadLanguageByName then returns
                // without loading anything.
                if (!Directory.Exists(LanguageFolder)) return new List<string>();
                // Sorted ordinally so the fallback pack, names[0], is the same on every machine
                // and culture.
                return Directory.GetFiles(LanguageFolder, "*.xml").Select(Path.GetFileNameWithoutExtension).OrderBy(n => n, StringComparer.Ordinal).ToList();
            }
        }

        /// <summary>
        /// 当前语言名
        /// </summary>
        public static string LanguageName { get; private set; } = "";

        /// <summary>
        /// 加载语言包，名称为空或不存在时加载第一个
        /// </summary>
        public static void LoadLanguageByName(string name)
        {
            var names = NameList;
            if (names.Count == 0) return;
            if (string.IsNullOrEmpty(name) || !names.Contains(name)) name = names[0];

            // A null resolver keeps the loader from fetching external DTDs or entities.
            var doc = new XmlDocument { XmlResolver = null };
            doc.Load(Path.Combine(LanguageFolder, name + ".xml"));
            var texts = new Dictionary<double, string>();
            foreach (XmlElement e in doc.DocumentElement.SelectNodes("Text"))
            {
                // Ids are parsed with the invariant culture, so "12.5" reads the same in any
                // locale. A missing or non-numeric Id throws and aborts the load, and a repeated
                // Id keeps the last text.
                texts[double.Parse(e.GetAttribute("Id"), CultureInfo.InvariantCulture)] = e.InnerText;
            }
            var ctrlTexts = new Dictionary<string, string>();
            foreach (XmlElement e in doc.DocumentElement.SelectNodes("Ctrl"))
            {
                ctrlTexts[e.GetAttribute("Name")] = e.InnerText;
            }
            // The new tables replace the old ones only after the whole file has parsed, so a
            // failed load leaves the previous language in place.
            _texts = texts;
            _ctrlTexts = ctrlTexts;
            LanguageName = name;
        }

        /// <summary>
        /// 按编号取文字，没有时返回 def；给出 ctrl 时同时设置它的文字
        /// </summary>
        public static string GetTextById(double id, string def = null, Control ctrl = null)
        {
            string txt = _texts.TryGetValue(id, out var t) ? t : def;
            if (ctrl != null)
            {
                PubicMethod.SetControlText(ctrl, txt);
            }
            return txt;
        }

        /// <summary>
        /// 取控件文字，名称为 "窗体名.控件名"
        /// </summary>
        public static string GetTextByCtrlName(string name)
        {
            return _ctrlTexts.TryGetValue(name, out var t) ? t : "";
        }

        /// <summary>
        /// 把语言包中的控件文字设置到控件上（按控件所在的窗体名查找）
        /// </summary>
        public static void ShowOnUi(Form frm, Control.ControlCollection controls, bool recursive)
        {
            foreach (Control ctrl in controls)
            {
                // FindForm returns null for a control that is not yet on a form, so the frm
                // argument supplies the prefix. Keys missing from the pack leave the control's
                // text unchanged.
                string formName = (ctrl.FindForm() ?? frm).Name;
                if (_ctrlTexts.TryGetValue(formName + "." + ctrl.Name, out var t))
                {
                    PubicMethod.SetControlText(ctrl, t);
                }
                if (recursive && ctrl.HasChildren)
                {
                    ShowOnUi(frm, ctrl.Controls, true);
                }
            }
        }
    }
}
