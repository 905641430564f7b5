using System.IO;
using System.Data;
using System.Resources;
using System.Configuration;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FileRenameAssistant.CommonOperate
{
    /// <summary>
    /// 公共方法: language strings, the file tables, list controls and the licence check.
    /// </summary>
    internal class Common
    {
        /// <summary>
        /// 程序版本, the same as the version attribute of Update\config.xml
        /// </summary>
        public static readonly string PROGRAM_VERSION = "1.0";

        //获取配置文件中语言包资源
        private static ResourceManager reasource = new ResourceManager("FileRenameAssistant.Lang." + ConfigurationManager.AppSettings.Get("LangCode"), System.Reflection.Assembly.GetExecutingAssembly());

        /// <summary>
        /// 取得语言包中的字符串
        /// </summary>
        public static string GetString(string name)
        {
            return reasource.GetString(name);
        }

        /// <summary>
        /// 文件列表: the columns in the order MainForm adds its rows.
        /// </summary>
        public static void InitFileDataTable(DataTable dt)
        {
            dt.Columns.Add("FileRename");
            dt.Columns.Add("FileName");
            dt.Columns.Add("FullName");
            dt.Columns.Add("OpResult");
            dt.Columns.Add("ErrorFlag", typeof(bool));
        }

        /// <summary>
        /// 重命名记录, for undo: MainForm adds each row as (old name, new name), so the file's
        /// current name lands in FullName and the name that undo gives back in NewFullName.
        /// </summary>
        public static void InitFileRenameRecordDataTable(DataTable dt)
        {
            dt.Columns.Add("NewFullName");
            dt.Columns.Add("FullName");
        }

        /// <summary>
        /// 绑定下拉列表: the text is shown, the key is the value.
        /// </summary>
        public static void InitListControl(ComboBox comboBox, Dictionary<string, string> dict)
        {
            List<ListItem> items = new List<ListItem>();
            foreach (KeyValuePair<string, string> pair in dict)
            {
                items.Add(new ListItem(pair.Value, pair.Key));
            }
            comboBox.DisplayMember = "ListText";
            comboBox.ValueMember = "ListValue";
            comboBox.DataSource = items;
        }

        /// <summary>
        /// 显示指定名称的GroupBox, and hide the other group boxes of the panel.
        /// </summary>
        public static void SetGroupBoxVisible(Panel panel, string groupBoxName)
        {
            foreach (Control control in panel.Controls)
            {
                if (control is GroupBox)
                {
                    control.Visible = control.Name == groupBoxName;
                }
            }
        }

        /// <summary>
        /// 文件名(不含扩展名)
        /// </summary>
        public static string GetFileNameOnly(string fileName)
        {
            return Path.GetFileNameWithoutExtension(fileName);
        }

        /// <summary>
        /// 扩展名(不含点), empty when there is none.
        /// </summary>
        public static string GetFileExtendOnly(string fileName)
        {
            return Path.GetExtension(fileName).TrimStart('.');
        }

        /// <summary>
        /// 根据键取得显示值, empty for an unknown key.
        /// </summary>
        public static string GetListDataValueByKey(Dictionary<string, string> dict, string key)
        {
            string value;
            if (dict.TryGetValue(key, out value))
            {
                return value;
            }
            return string.Empty;
        }

        /// <summary>
        /// 注册检查. The maker's key scheme for EncryptNumber.ini is not in these files, so no key
        /// can be checked here: every key is refused and the program stays unregistered.
        /// </summary>
        public static bool RegisterCheck()
        {
            return false;
        }
    }
}
