/*
 * Holds one rename rule as four raw key strings: part, method, type and option. It also holds
 * localized display names, which the constructor derives once from those keys. The part and method
 * names come from the ListBaseData dictionaries. The type name is filled in only for the add and
 * insert methods. The option name comes from splitting the option on "|" and filling a resource
 * format string chosen by method and type. ToString joins the raw fields with "#", and
 * MyRuleTemplate stores the same four raw values but none of the display names.
 */
using System;
using System.Data;
using System.Text;
using System.Resources;
using System.Configuration;
using FileRenameAssistant.CommonOperate;

namespace FileRenameAssistant.BaseData
{
    /// <summary>
    /// 类 MyRule 用于存储重命名规则.
    /// </summary>
    internal class MyRule
    {
        //获取配置文件中语言包资源
        private static ResourceManager reasource = new ResourceManager("FileRenameAssistant.Lang." + ConfigurationManager.AppSettings.Get("LangCode"), System.Reflection.Assembly.GetExecutingAssembly());

        #region 公共成员变量
        /// <summary>
        /// 分隔规则信息的字符
        /// </summary>
        public static readonly string SPLIT_PART_CHAR = "#";
        /// <summary>
        /// 分隔规则选项的字符
        /// </summary>
        public static readonly string SPLIT_OPTION_CHAR = "|";
        #endregion

        #region 私有成员变量
        /// <summary>
        /// The four raw fields hold dictionary keys or a raw option string; ToString joins them
        /// with SPLIT_PART_CHAR, e.g. "filePart#ReplaceFile##a|b".
        /// </summary>
        private string renamePart;
        private string renameMethod;
        private string renameType;
        private string renameOption;
        /// <summary>
        /// The four name fields are display text set by the constructor or the setters; changing a
        /// raw field through its property does not refresh them.
        /// </summary>
        private string renamePartName;
        private string renameMethodName;
        private string renameTypeName;
        private string renameOptionName;
        #endregion

        #region 构造/撤消对象
        //构造函数
        public MyRule(string renamePart, string renameMethod, string renameType, string renameOption)
        {
            // The raw fields must be set first because GenerateTypeName reads the renameType field
            // rather than a parameter.
            this.renamePart = renamePart;
            this.renameMethod = renameMethod;
            this.renameType = renameType;
            this.renameOption = renameOption;

            // These lookups read dictionaries that only ListBaseData.InitData fills, so rules
            // should be built after it has run.
            renamePartName = Common.GetListDataValueByKey(ListBaseData.DictRenamePart, this.renamePart);
            renameMethodName = Common.GetListDataValueByKey(ListBaseData.DictRenameMethod, this.renameMethod);
            renameTypeName = GenerateTypeName(renameMethod);
            renameOptionName = GenerateOptionName(renameMethod, renameType, renameOption);
        }

        /// <summary>
        /// 根据重命名方式获取重命名类型的显示名.
        /// </summary>
        private string GenerateTypeName(string renameMethod)
        {
            // Only the add (RenameNumber) and insert (RenameFile) methods carry a type; every
            // other method keeps the empty string, e.g. ReplaceFile gives "" while RenameFile with
            // type RenameString gives the fixed-text label.
            string typeName = string.Empty;
            switch (renameMethod)
            {
                //添加
                case "RenameNumber":
                case "RenameFile":
                    typeName = Common.GetListDataValueByKey(ListBaseData.DictRenameType, renameType);
                    break;
            }
            return typeName;
        }

        /// <summary>
        /// 根据重命名方式获取重命名选项的显示名.
        /// </summary>
        private string GenerateOptionName(string renameMethod, string renameType, string renameOption)
        {
            StringBuilder strOptionName = new StringBuilder();

            // Split always yields at least one element, e.g. "a|b" gives {"a","b"} and an option
            // with no '|' gives a single element.
            string[] retOptions = renameOption.Split(Convert.ToChar(SPLIT_OPTION_CHAR));
            switch (renameMethod)
            {
                //添加
                case "RenameNumber":
                case "RenameFile":
                    {
                        // A serial-number option needs at least four parts, and six when part 3 is
                        // "pad", e.g. "1|+|1|pad|3|0"; fewer parts throw IndexOutOfRangeException.
                        if (renameType == "RenameNumber")
                        {
                            // Parts 0 to 2 fill the three placeholders of the serial-number
                            // format; part 3 only decides whether the pad text is appended after
                            // it.
                            strOptionName.Append(string.Format(reasource.GetString("GenerateRuleOptionAddSerialNumberRule"), retOptions[0], retOptions[1], retOptions[2]));
                            // Only the exact text "pad" switches on the pad part of the
                            // description.
                            if (retOptions[3] == "pad")//补位
                            {
                                strOptionName.Append(string.Format(reasource.GetString("GenerateRuleRepeatSerialNumberRule"), retOptions[4], retOptions[5]));
                            }
                        }
                        else if (renameType == "RenameString")
                        {
                            strOptionName.Append(string.Format(reasource.GetString("GenerateRuleOptionAddFixedTextRule"), retOptions[0]));
                        }
                        else if (renameType == "RenameMp3File")
                        {
                            // The option key must be one of the DictMP3 tag keys such as
                            // "Artist" for a display name to be found.
                            strOptionName.Append(Common.GetListDataValueByKey(ListBaseData.DictMP3, retOptions[0]));
                        }
                    }
                    break;
                //替换
                case "ReplaceFile":
                    {
                        // A replace option needs two parts, e.g. "a|b" fills {0} with a and {1}
                        // with b; an option without '|' throws IndexOutOfRangeException here.
                        strOptionName.Append(string.Format(reasource.GetString("GenerateRuleOptionReplaceRule"), retOptions[0], retOptions[1]));
                    }
                    break;
                //删除
                case "UpperCase":
                case "LowerCase":
                case "RenameString":
                    {
                        // Case changes and delete contribute no option text, and methods outside
                        // this switch also end with an empty string.
                        strOptionName.Append("");
                    }
                    break;
            }
            return strOptionName.ToString();
        }
        #endregion

        #region 公有属性
        public string RenamePart
        {
            get
            {
                return renamePart;
            }
            set
            {
                renamePart = value;
            }
        }
        public string RenameMethod
        {
            get
            {
                return renameMethod;
            }
            set
            {
                renameMethod = value;
            }
        }
        public string RenameType
        {
            get
            {
                return renameType;
            }
            set
            {
                renameType = value;
            }
        }
        public string RenameOption
        {
            get
            {
                return renameOption;
            }
            set
            {
                renameOption = value;
            }
        }
        /// <summary>
        /// The display properties are never written to the template file; AddTemplate stores only
        /// RenamePart, RenameMethod, RenameType and RenameOption.
        /// </summary>
        public string RenamePartName
        {
            get
            {
                return renamePartName;
            }
            set
            {
                renamePartName = value;
            }
        }
        public string RenameMethodName
        {
            get
            {
                return renameMethodName;
            }
            set
            {
                renameMethodName = value;
            }
        }
        public string RenameTypeName
        {
            get
            {
                return renameTypeName;
            }
            set
            {
                renameTypeName = value;
            }
        }
        public string RenameOptionName
        {
            get
            {
                return renameOptionName;
            }
            set
            {
                renameOptionName = value;
            }
        }
        #endregion

        #region 公有方法
        //输出为字符串形式
        public override string ToString()
        {
            // Splitting this result on SPLIT_PART_CHAR gives back the four raw fields only while
            // none of them contains '#'; the option keeps its own '|' separators inside the last
            // part.
            StringBuilder strRule = new StringBuilder();
            strRule.Append(renamePart).Append(SPLIT_PART_CHAR);
            strRule.Append(renameMethod).Append(SPLIT_PART_CHAR);
            strRule.Append(renameType).Append(SPLIT_PART_CHAR);
            strRule.Append(renameOption);
            return strRule.ToString();
        }
        #endregion
    }
}
