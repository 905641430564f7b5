using System;

namespace FileRenameAssistant.CommonOperate
{
    /// <summary>
    /// Pairs the text shown in a drop-down list with the value kept behind it; both stay null when
    /// the empty constructor is used.
    /// </summary>
    internal class ListItem
    {
        #region 属性变量
        private string listValue;
        /// <summary>
        /// 获取或设置ListItem对象的值
        /// </summary>
        public string ListValue
        {
            set { listValue = value; }
            get { return listValue; }
        }
        private string listText;
        /// <summary>
        /// 获取或设置ListItem对象的内容
        /// </summary>
        public string ListText
        {
            set { listText = value; }
            get { return listText; }
        }
        #endregion
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ListItem(string text, string value)
        {
            // The text argument comes first, ahead of the value, the opposite order to the
            // properties above.
            this.listText = text;
            this.listValue = value;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public ListItem() { }
        #endregion
    }
}

namespace FileRenameAssistant.CommonOperate
{
    /// <summary>
    /// Holds only nested enums, which are reached through the class name, as in
    /// EnumType.EditType.Multi.
    /// </summary>
    public class EnumType
    {
        /// <summary>
        /// The numbers run 0 to 6 with no gaps, so a value can stand for a position in an ordered
        /// list of choices; renumbering or inserting a member shifts every later one.
        /// </summary>
        public enum ChangeMethod
        {
            /// <summary>
            /// 前缀
            /// </summary>
            PREFIX = 0,
            /// <summary>
            /// 后缀
            /// </summary>
            SUFFIX = 1,
            /// <summary>
            /// 删除
            /// </summary>
            REMOVE = 2,
            /// <summary>
            /// 替换
            /// </summary>
            REPLACE = 3,
            /// <summary>
            /// 大写
            /// </summary>
            UPPERCASE = 4,
            /// <summary>
            /// 小写
            /// </summary>
            LOWERCASE = 5,
            /// <summary>
            /// 插入
            /// </summary>
            INSERT=6
        }
        /// <summary>
        /// Members 1 to 6 reuse the names and numbers of ChangeMethod, so a cast between the two
        /// enums keeps SUFFIX through INSERT matched; only the value 0 differs, DIGIT here against
        /// PREFIX there.
        /// </summary>
        public enum ChangeType
        {
            /// <summary>
            /// 数字
            /// </summary>
            DIGIT = 0,
            /// <summary>
            /// 后缀
            /// </summary>
            SUFFIX = 1,
            /// <summary>
            /// 删除
            /// </summary>
            REMOVE = 2,
            /// <summary>
            /// 替换
            /// </summary>
            REPLACE = 3,
            /// <summary>
            /// 大写
            /// </summary>
            UPPERCASE = 4,
            /// <summary>
            /// 小写
            /// </summary>
            LOWERCASE = 5,
            /// <summary>
            /// 插入
            /// </summary>
            INSERT = 6
        }
        /// <summary>
        /// 修改选项
        /// </summary>
        public enum ChangePart
        {
            /// <summary>
            /// 文件名
            /// </summary>
            FileName = 1,
            /// <summary>
            /// 扩展名
            /// </summary>
            FileExtend = 2
        }

        /// <summary>
        /// 编辑类别
        /// </summary>
        public enum EditType
        {
            /// <summary>
            /// 单文件
            /// </summary>
            Single=0,
            /// <summary>
            /// 多文件同步
            /// </summary>
            Multi=1
        }
    }
}
