#pragma warning disable 1591

namespace FileRenameAssistant.Language {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class zh_CHS {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal zh_CHS() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(23822), typeof(zh_CHS).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string DIGIT {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(23896), resourceCulture);
            }
        }
        
        internal static string Error {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(23910), resourceCulture);
            }
        }
        
        internal static string FileExtend {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(23924), resourceCulture);
            }
        }
        
        internal static string FileName {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(23948), resourceCulture);
            }
        }
        
        internal static string Information {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(23968), resourceCulture);
            }
        }
        
        internal static string LOWERCASE {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(23994), resourceCulture);
            }
        }
        
        internal static string MF_AddDirBusyMsg {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(24016), resourceCulture);
            }
        }
        
        internal static string MF_ClickToRegister {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(24052), resourceCulture);
            }
        }
        
        internal static string MF_ConverValueCheckInfo {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(24092), resourceCulture);
            }
        }
        
        internal static string MF_CoverCharValueCheckInfo {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(24142), resourceCulture);
            }
        }
        
        internal static string MF_DeleteTemplateConfirmMsg {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(24198), resourceCulture);
            }
        }
        
        internal static string MF_ExitConfirmMsg {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(24256), resourceCulture);
            }
        }
        
        internal static string MF_FileListInfo {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(24294), resourceCulture);
            }
        }
        
        internal static string MF_FilesListIsEmpty {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(24328), resourceCulture);
            }
        }
        
        internal static string MF_FormTitle {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(24370), resourceCulture);
            }
        }
        
        internal static string MF_HelpFileName {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(24398), resourceCulture);
            }
        }
        
        internal static string MF_HelpFileNotFoundMsg {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(24432), resourceCulture);
            }
        }
        
        internal static string MF_IllegalChars {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(24480), resourceCulture);
            }
        }
        
        internal static string MF_ImpTemplateConfirmMsg {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(24514), resourceCulture);
            }
        }
        
        internal static string MF_LengthValueCheckInfo {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(24566), resourceCulture);
            }
        }
        
        internal static string MF_MoveFileMsg {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(24616), resourceCulture);
            }
        }
        
        internal static string MF_NoRegInfo {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(24648), resourceCulture);
            }
        }
        
        internal static string MF_NoRegRuleLimit {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(24676), resourceCulture);
            }
        }
        
        internal static string MF_Registered {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(24714), resourceCulture);
            }
        }
        
        internal static string MF_RenameFail {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(24744), resourceCulture);
            }
        }
        
        internal static string MF_RenameResultFail {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(24774), resourceCulture);
            }
        }
        
        internal static string MF_RenameResultSuccess {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(24816), resourceCulture);
            }
        }
        
        internal static string MF_RenameSuccess {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(24864), resourceCulture);
            }
        }
        
        internal static string MF_ReplacedValue {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(24900), resourceCulture);
            }
        }
        
        internal static string MF_ReplacedValueCheckInfo {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(24936), resourceCulture);
            }
        }
        
        internal static string MF_ReplaceValue {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(24990), resourceCulture);
            }
        }
        
        internal static string MF_RuleListTitle {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(25024), resourceCulture);
            }
        }
        
        internal static string MF_RuleListTitleWithTemplate {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(25060), resourceCulture);
            }
        }
        
        internal static string MF_RulesListEmptyMsg {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(25120), resourceCulture);
            }
        }
        
        internal static string MF_RulesListIsEmpty {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(25164), resourceCulture);
            }
        }
        
        internal static string MF_SelectTemplateMsg {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(25206), resourceCulture);
            }
        }
        
        internal static string MF_SelectUpdateRuleInfo {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(25250), resourceCulture);
            }
        }
        
        internal static string MF_ShellMenu1 {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(25300), resourceCulture);
            }
        }
        
        internal static string MF_ShellMenu2 {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(25330), resourceCulture);
            }
        }
        
        internal static string MF_ShellMenu3 {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(25360), resourceCulture);
            }
        }
        
        internal static string MF_ShellMenuFailMsg {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(25390), resourceCulture);
            }
        }
        
        internal static string MF_StartValueCheckInfo {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(25432), resourceCulture);
            }
        }
        
        internal static string MF_StepValueCheckInfo {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(25480), resourceCulture);
            }
        }
        
        internal static string MF_StopAddDirMsg {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(25526), resourceCulture);
            }
        }
        
        internal static string MF_TemplateInfo {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(25562), resourceCulture);
            }
        }
        
        internal static string MF_TextValueCheckInfo {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(25596), resourceCulture);
            }
        }
        
        internal static string MF_UndoRenameSuccess {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(25642), resourceCulture);
            }
        }
        
        internal static string MF_UndoResultFail {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(25686), resourceCulture);
            }
        }
        
        internal static string MF_UndoResultSuccess {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(25724), resourceCulture);
            }
        }
        
        internal static string MF_Unregistered {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(25768), resourceCulture);
            }
        }
        
        internal static string MF_UpgradeErrorMsg {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(25802), resourceCulture);
            }
        }
        
        internal static string MF_UpgradExeNotFound {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(25842), resourceCulture);
            }
        }
        
        internal static string MF_UpgradQuestion {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(25886), resourceCulture);
            }
        }
        
        internal static string MF_VersionClientNotFountMsg {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(25924), resourceCulture);
            }
        }
        
        internal static string MF_VersionMsg {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(25982), resourceCulture);
            }
        }
        
        internal static string MP3 {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(26012), resourceCulture);
            }
        }
        
        internal static string MP3_Album {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(26022), resourceCulture);
            }
        }
        
        internal static string MP3_Artist {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(26044), resourceCulture);
            }
        }
        
        internal static string MP3_Order {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(26068), resourceCulture);
            }
        }
        
        internal static string MP3_Title {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(26090), resourceCulture);
            }
        }
        
        internal static string MP3_Year {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(26112), resourceCulture);
            }
        }
        
        internal static string NameIsNullCheckMsg {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(26132), resourceCulture);
            }
        }
        
        internal static string PREFIX {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(26172), resourceCulture);
            }
        }
        
        internal static string Question {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(26188), resourceCulture);
            }
        }
        
        internal static string REMOVE {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(26208), resourceCulture);
            }
        }
        
        internal static string REPLACE {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(26224), resourceCulture);
            }
        }
        
        internal static string ReplaceOptionDescription {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(26242), resourceCulture);
            }
        }

        internal static string RuleTemplateExistMsg {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(26294), resourceCulture);
            }
        }

        internal static string SequenceOptionDesc1 {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(26338), resourceCulture);
            }
        }
        
        internal static string SequenceOptionDesc2 {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(26380), resourceCulture);
            }
        }
        
        internal static string STRING {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(26422), resourceCulture);
            }
        }
        
        internal static string StringOptionDescription {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(26438), resourceCulture);
            }
        }
        
        internal static string SUFFIX {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(26488), resourceCulture);
            }
        }
        
        internal static string UPPERCASE {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(26504), resourceCulture);
            }
        }
        
        internal static string Warning {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(26526), resourceCulture);
            }
        }
    }
}
