/*
 * Stores named rule templates in RuleTemplate.xml beside the executable and reads them back. An
 * instance collects MyRule objects, and AddTemplate appends them as one Template element. That
 * element's attributes hold use count, name, remark and last access date, and its RuleList child
 * holds one Rule per rule. Each static method loads the whole file, finds a template by name
 * through an XPath built with ToXPathLiteral, and saves the whole file after a change. The file
 * must exist first: the constructor or a direct GenerateRuleTemplateFile call creates an empty
 * one, otherwise Load throws.
 */
using System;
using System.Xml;
using System.IO;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;

namespace FileRenameAssistant.BaseData
{
    /// <summary>
    /// 类 MyRuleTemplate 用于存储重命名规则模板.
    /// </summary>
    internal class MyRuleTemplate
    {
        #region 公共成员变量
        /// <summary>
        /// 规则文件的物理路径
        /// </summary>
        public static readonly string RULE_TEMPLATE_FILE = Path.Combine(Application.StartupPath, "RuleTemplate.xml");
        /// <summary>
        /// 规则模板文件的根结点
        /// </summary>
        public static readonly string RULE_TEMPLATE_ROOT = "RuleTemplate";
        #endregion

        #region 私有成员变量
        /// <summary>
        /// 使用频率
        /// </summary>
        private int useCount;
        /// <summary>
        /// 模板名称
        /// </summary>
        private string templateName;
        /// <summary>
        /// 规则模板备注
        /// </summary>
        private string templateRemark;

        /// <summary>
        /// 最后一次使用日期
        /// </summary>
        private DateTime lastAccessDate;

        /// <summary>
        /// 所有规则集合
        /// </summary>
        private List<MyRule> rules = new List<MyRule>();
        #endregion

        #region 公有属性
        /// <summary>
        /// This value and the other properties reach the file only through AddTemplate; setting
        /// them afterwards changes nothing on disk.
        /// </summary>
        public int UseCount
        {
            //获取使用频率
            get
            {
                return useCount;
            }
            //设置使用频率
            set
            {
                useCount = value;
            }
        }

        public string TemplateName
        {
            get
            {
                return templateName;
            }
            set
            {
                templateName = value;
            }
        }

        public string TemplateRemark
        {
            get
            {
                return templateRemark;
            }
            set
            {
                templateRemark = value;
            }
        }

        public DateTime LastAccessDate
        {
            get
            {
                return lastAccessDate;
            }
            set
            {
                lastAccessDate = value;
            }
        }
        #endregion

        #region 构造/撤消对象
        //构造函数
        public MyRuleTemplate()
        {
            // Creating the file here means AddTemplate on a new instance finds a file to load.
            GenerateRuleTemplateFile();
        }

        /// <summary>
        /// 自动生成规则文件(如果文件存在则不生成，否则生成模板规则文件)
        /// </summary>
        public static void GenerateRuleTemplateFile()
        {
            // An existing file is left untouched so saved templates survive; a missing one becomes
            // a document with only an empty RuleTemplate root element.
            if (!File.Exists(RULE_TEMPLATE_FILE))
            {
                XmlTextWriter writer = new XmlTextWriter(RULE_TEMPLATE_FILE, Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();
                writer.WriteStartElement(RULE_TEMPLATE_ROOT);
                writer.WriteEndElement();
                writer.WriteEndDocument();
                // Close flushes and releases the file so the later Load calls can open it.
                writer.Close();
            }
        }

        /// <summary>
        /// 将文本转换为XPath字符串常量
        /// </summary>
        /// <param name="value">文本</param>
        /// <returns>XPath字符串常量</returns>
        private static string ToXPathLiteral(string value)
        {
            // A null name is treated as empty so the Contains calls below cannot throw.
            if (value == null)
            {
                value = string.Empty;
            }
            // XPath 1.0 string literals have no escape, so the quote the text lacks is used as
            // delimiter: abc becomes 'abc' and it's becomes "it's".
            if (!value.Contains("'"))
            {
                return "'" + value + "'";
            }
            if (!value.Contains("\""))
            {
                return "\"" + value + "\"";
            }
            // Text holding both quote kinds is cut at each single quote and rebuilt with concat,
            // e.g. a'b"c becomes concat('a',"'",'b"c').
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        /// <summary>
        /// 添加规则到模板当中
        /// </summary>
        /// <param name="myRule">模板规则</param>
        public void Add(MyRule myRule)
        {
            rules.Add(myRule);
        }

        /// <summary>
        /// 删除模板规则
        /// </summary>
        /// <param name="myRule">模板规则</param>
        public void Remove(MyRule myRule)
        {
            rules.Remove(myRule);
        }

        /// <summary>
        /// 检测模板是否已经存在 - public
        /// </summary>
        /// <param name="templateName">模板名称</param>
        /// <returns>存在返回True，不存在返回False</returns>
        public static bool CheckExist(string templateName)
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.Load(RULE_TEMPLATE_FILE);
            // The path starts at the document node, so RuleTemplate must be the root element, and
            // the name must match the attribute exactly, case included.
            string strXPath = string.Format("RuleTemplate/Template[@TemplateName={0}]", ToXPathLiteral(templateName));
            XmlNode xNode = xDoc.SelectSingleNode(strXPath);
            if (xNode != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 删除重命名规则模板
        /// </summary>
        /// <param name="templateName">模板名称</param>
        public static void RemoveTemplate(string templateName)
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.Load(RULE_TEMPLATE_FILE);
            string strXPath = string.Format("RuleTemplate/Template[@TemplateName={0}]", ToXPathLiteral(templateName));
            // SelectSingleNode returns only the first match, so with duplicate names just the
            // first Template is affected.
            XmlNode xNode = xDoc.SelectSingleNode(strXPath);
            xDoc.DocumentElement.RemoveChild(xNode);
            xDoc.Save(RULE_TEMPLATE_FILE);
        }

        /// <summary>
        /// 添加模板到文件
        /// </summary>
        public void AddTemplate()
        {
            // No name check is made here; a duplicate name adds a second Template element that the
            // name lookups, which take the first match, never reach.
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.Load(RULE_TEMPLATE_FILE);
            XmlElement xRoot = xDoc.DocumentElement;

            //元素属性
            XmlElement xTemplateElement = xDoc.CreateElement("Template");
            XmlAttribute xTemplateAttribute = xDoc.CreateAttribute("UseCount");
            xTemplateAttribute.InnerText = this.useCount.ToString();
            xTemplateElement.Attributes.Append(xTemplateAttribute);

            xTemplateAttribute = xDoc.CreateAttribute("TemplateName");
            xTemplateAttribute.InnerText = this.templateName;
            xTemplateElement.Attributes.Append(xTemplateAttribute);

            xTemplateAttribute = xDoc.CreateAttribute("TemplateRemark");
            xTemplateAttribute.InnerText = this.templateRemark;
            xTemplateElement.Attributes.Append(xTemplateAttribute);

            xTemplateAttribute = xDoc.CreateAttribute("LastAccessDate");
            // The same format as UpdateUseCountAndAccessDate, so that the dates sort as text.
            xTemplateAttribute.InnerText = this.lastAccessDate.ToString("yyyy-MM-dd HH:mm:ss");
            xTemplateElement.Attributes.Append(xTemplateAttribute);

            // The RuleList element is written even for an empty rule list, so GetRuleList later
            // finds it without children and returns an empty list.
            XmlElement xRuleListElement = xDoc.CreateElement("RuleList");
            if (this.rules != null)
            {
                for (int i = 0; i < rules.Count; i++)
                {
                    MyRule rule = rules[i];
                    XmlElement xRuleElement = xDoc.CreateElement("Rule");

                    // The four children are written in this fixed order because GetRuleList reads
                    // them back by position, not by element name.
                    XmlElement xDetailRuleElement = xDoc.CreateElement("RenamePart");
                    xDetailRuleElement.InnerText = rule.RenamePart;
                    xRuleElement.AppendChild(xDetailRuleElement);

                    xDetailRuleElement = xDoc.CreateElement("RenameMethod");
                    xDetailRuleElement.InnerText = rule.RenameMethod;
                    xRuleElement.AppendChild(xDetailRuleElement);

                    xDetailRuleElement = xDoc.CreateElement("RenameType");
                    xDetailRuleElement.InnerText = rule.RenameType;
                    xRuleElement.AppendChild(xDetailRuleElement);

                    xDetailRuleElement = xDoc.CreateElement("RenameOption");
                    xDetailRuleElement.InnerText = rule.RenameOption;
                    xRuleElement.AppendChild(xDetailRuleElement);

                    xRuleListElement.AppendChild(xRuleElement);
                }
            }
            xTemplateElement.AppendChild(xRuleListElement);
            xRoot.AppendChild(xTemplateElement);
            xDoc.Save(RULE_TEMPLATE_FILE);
        }

        /// <summary>
        /// 获取规则列表
        /// </summary>
        /// <param name="order">排序方式</param>
        /// <returns>DataTable</returns>
        public static DataTable GetTemplateList(string order)
        {

            DataTable dt = null;
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.Load(RULE_TEMPLATE_FILE);
            string strXPath = "RuleTemplate/Template";
            XmlNodeList xNodes = xDoc.SelectNodes(strXPath);
            // A file without Template elements gives null rather than an empty table, so callers
            // must check for null.
            if (xNodes != null && xNodes.Count > 0)
            {
                dt = new DataTable("TemplateList");
                // UseCount sorts as a number; the other columns are strings.
                dt.Columns.Add("UseCount", typeof(int));
                dt.Columns.Add("TemplateName");
                dt.Columns.Add("TemplateRemark");
                dt.Columns.Add("LastAccessDate");

                foreach (XmlNode xNode in xNodes)
                {
                    DataRow drList = dt.NewRow();
                    // Every Template must carry all four attributes, or Attributes[...] yields
                    // null and InnerText throws; the UseCount text is converted to int by the
                    // typed column.
                    drList[0] = xNode.Attributes["UseCount"].InnerText;
                    drList[1] = xNode.Attributes["TemplateName"].InnerText;
                    drList[2] = xNode.Attributes["TemplateRemark"].InnerText;
                    drList[3] = xNode.Attributes["LastAccessDate"].InnerText;
                    dt.Rows.Add(drList);
                }
                // The order text is used for both keys, e.g. "DESC" gives "UseCount
                // DESC,LastAccessDate DESC": most used first, and among equal counts the latest
                // date first, because the date text sorts in time order.
                dt.DefaultView.Sort = string.Format("UseCount {0},LastAccessDate {0}", order);
                // ToTable copies the rows in view order, so the returned table is already sorted.
                return dt.DefaultView.ToTable();
            }
            return null;
        }

        /// <summary>
        /// 获取规则列表
        /// </summary>
        /// <returns>List</returns>
        public static List<MyRule> GetRuleList(string templateName)
        {
            // An unknown name or an empty RuleList gives an empty list, never null.
            List<MyRule> rules = new List<MyRule>();
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.Load(RULE_TEMPLATE_FILE);
            string strXPath = string.Format("RuleTemplate/Template[@TemplateName={0}]/RuleList", ToXPathLiteral(templateName));
            XmlNode xNode = xDoc.SelectSingleNode(strXPath);
            if (xNode != null && xNode.ChildNodes.Count > 0)
            {
                foreach (XmlNode xDetailNode in xNode.ChildNodes)
                {
                    // Each MyRule constructor looks its names up in the ListBaseData dictionaries,
                    // so InitData should have run before templates are read.
                    MyRule rule = new MyRule(
                        xDetailNode.ChildNodes[0].InnerText,
                        xDetailNode.ChildNodes[1].InnerText,
                        xDetailNode.ChildNodes[2].InnerText,
                        xDetailNode.ChildNodes[3].InnerText);
                    rules.Add(rule);
                }
            }
            return rules;
        }

        //使用频率递增
        public static void UpdateUseCountAndAccessDate(string templateName)
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.Load(RULE_TEMPLATE_FILE);
            string strXPath = string.Format("RuleTemplate/Template[@TemplateName={0}]", ToXPathLiteral(templateName));
            XmlNode xNode = xDoc.SelectSingleNode(strXPath);
            if (xNode != null)
            {
                // The stored count is parsed and incremented, e.g. "4" becomes "5"; text that is
                // not a number makes Convert.ToInt32 throw FormatException.
                xNode.Attributes["UseCount"].InnerText = (Convert.ToInt32(xNode.Attributes["UseCount"].InnerText) + 1).ToString();
                xNode.Attributes["LastAccessDate"].InnerText = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            // The file is saved even when no template matched, which rewrites it with the same
            // content.
            xDoc.Save(RULE_TEMPLATE_FILE);
        }
        #endregion
    }
}
