/*
 * Keeps the fixed lookup tables that map rule keys to display names. The names are read from the
 * language resource chosen by the LangCode app setting. The tables start empty and are filled only
 * by InitData. MyRule lookups depend on them, so InitData has to run before any rule is built. A
 * second InitData call throws ArgumentException, because Dictionary.Add rejects a key that is
 * already present.
 */
using System.Collections.Generic;
using System.Text;
using System.Resources;
using System.Configuration;

namespace FileRenameAssistant.CommonOperate
{
    /// <summary>
    /// 用于存储基本固定参数
    /// </summary>
    internal class ListBaseData
    {
        //获取配置文件中语言包资源
        private static ResourceManager reasource = new ResourceManager("FileRenameAssistant.Lang." + ConfigurationManager.AppSettings.Get("LangCode"), System.Reflection.Assembly.GetExecutingAssembly());

        /// <summary>
        /// The same key can sit in several tables, e.g. RenameNumber is both a method and a type,
        /// so each table must be looked up on its own.
        /// </summary>
        public static Dictionary<string, string> DictRenamePart = new Dictionary<string, string>();
        public static Dictionary<string, string> DictRenameMethod = new Dictionary<string, string>();
        public static Dictionary<string, string> DictRenameType = new Dictionary<string, string>();
        public static Dictionary<string, string> DictRenameOptionDigit = new Dictionary<string, string>();
        public static Dictionary<string, string> DictEmptyOption = new Dictionary<string, string>();
        public static Dictionary<string, string> DictMP3 = new Dictionary<string, string>();

        /// <summary>
        /// 重命名规则变量初使化
        /// </summary>
        public static void InitData()
        {
            //重命名对象
            DictRenamePart.Add("filePart", reasource.GetString("RenamePartFileName"));
            // The key strings are what MainForm reads and the values stored in rules and template
            // files, so renaming a key breaks saved templates.
            DictRenamePart.Add("RenamePartExtName", reasource.GetString("RenamePartExtName"));

            //重命名方式
            DictRenameMethod.Add("RenameNumber", reasource.GetString("RenameMethodAdd"));
            DictRenameMethod.Add("ReplaceFile", reasource.GetString("RenameMethodReplace"));
            DictRenameMethod.Add("UpperCase", reasource.GetString("RenameMethodUpperCase"));
            DictRenameMethod.Add("LowerCase", reasource.GetString("RenameMethodLowerCase"));
            DictRenameMethod.Add("RenameFile", reasource.GetString("RenameMethodInsert"));
            DictRenameMethod.Add("RenameString", reasource.GetString("RenameMethodDelete"));

            //重命名类型
            DictRenameType.Add("RenameNumber", reasource.GetString("RenameTypeIndex"));
            // These type keys are the values GenerateOptionName compares renameType against to
            // pick the option format.
            DictRenameType.Add("RenameString", reasource.GetString("RenameTypeFixedText"));
            DictRenameType.Add("RenameMp3File", reasource.GetString("RenameTypeMP3"));

            //重命名空白子项
            DictEmptyOption.Add("", "");

            //MP3电台规则
            DictMP3.Add("Title", reasource.GetString("MP3ChanpeterTitle"));
            // The DictMP3 keys are what an MP3 rule stores as the first part of its option, and
            // MyRule turns that key into the display name.
            DictMP3.Add("Artist", reasource.GetString("MP3AuthorTitle"));
            DictMP3.Add("Album", reasource.GetString("MP3AlbumTitle"));
            DictMP3.Add("Year", reasource.GetString("MP3YearTitle"));
            DictMP3.Add("Comments", reasource.GetString("MP3CommentsTitle"));
        }
    }
}
