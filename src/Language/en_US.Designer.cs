namespace FileRenameAssistant.Language {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class en_US {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal en_US() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(21160), typeof(en_US).Assembly);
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
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(21232), resourceCulture);
            }
        }

        internal static string Error {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(21246), resourceCulture);
            }
        }

        internal static string FileExtend {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(21260), resourceCulture);
            }
        }

        internal static string FileName {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(21284), resourceCulture);
            }
        }

        internal static string Information {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(21304), resourceCulture);
            }
        }

        internal static string LOWERCASE {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(21330), resourceCulture);
            }
        }

        internal static string MF_AddDirBusyMsg {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(21352), resourceCulture);
            }
        }

        internal static string MF_ClickToRegister {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(21388), resourceCulture);
            }
        }

        internal static string MF_ConverValueCheckInfo {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(21428), resourceCulture);
            }
        }

        internal static string MF_CoverCharValueCheckInfo {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(21478), resourceCulture);
            }
        }

        internal static string MF_DeleteTemplateConfirmMsg {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(21534), resourceCulture);
            }
        }

        internal static string MF_ExitConfirmMsg {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(21592), resourceCulture);
            }
        }

        internal static string MF_FileListInfo {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(21630), resourceCulture);
            }
        }

        internal static string MF_FilesListIsEmpty {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(21664), resourceCulture);
            }
        }

        internal static string MF_FormTitle {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(21706), resourceCulture);
            }
        }

        internal static string MF_HelpFileName {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(21734), resourceCulture);
            }
        }

        internal static string MF_HelpFileNotFoundMsg {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(21768), resourceCulture);
            }
        }

        internal static string MF_IllegalChars {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(21816), resourceCulture);
            }
        }

        internal static string MF_ImpTemplateConfirmMsg {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(21850), resourceCulture);
            }
        }

        internal static string MF_LengthValueCheckInfo {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(21902), resourceCulture);
            }
        }

        internal static string MF_MoveFileMsg {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(21952), resourceCulture);
            }
        }

        internal static string MF_NoRegInfo {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(21984), resourceCulture);
            }
        }

        internal static string MF_Registered {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(22012), resourceCulture);
            }
        }

        internal static string MF_RenameFail {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(22042), resourceCulture);
            }
        }

        internal static string MF_RenameResultFail {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(22072), resourceCulture);
            }
        }

        internal static string MF_RenameResultSuccess {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(22114), resourceCulture);
            }
        }

        internal static string MF_RenameSuccess {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(22162), resourceCulture);
            }
        }

        internal static string MF_ReplacedValue {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(22198), resourceCulture);
            }
        }

        internal static string MF_ReplacedValueCheckInfo {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(22234), resourceCulture);
            }
        }

        internal static string MF_ReplaceValue {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(22288), resourceCulture);
            }
        }

        internal static string MF_RuleListTitle {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(22322), resourceCulture);
            }
        }

        internal static string MF_RuleListTitleWithTemplate {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(22358), resourceCulture);
            }
        }

        internal static string MF_RulesListEmptyMsg {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(22418), resourceCulture);
            }
        }

        internal static string MF_RulesListIsEmpty {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(22462), resourceCulture);
            }
        }

        internal static string MF_SelectTemplateMsg {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(22504), resourceCulture);
            }
        }

        internal static string MF_SelectUpdateRuleInfo {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(22548), resourceCulture);
            }
        }

        internal static string MF_ShellMenu1 {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(22598), resourceCulture);
            }
        }

        internal static string MF_ShellMenu2 {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(22628), resourceCulture);
            }
        }

        internal static string MF_ShellMenuFailMsg {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(22658), resourceCulture);
            }
        }

        internal static string MF_StartValueCheckInfo {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(22700), resourceCulture);
            }
        }

        internal static string MF_StepValueCheckInfo {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(22748), resourceCulture);
            }
        }

        internal static string MF_StopAddDirMsg {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(22794), resourceCulture);
            }
        }

        internal static string MF_TemplateInfo {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(22830), resourceCulture);
            }
        }

        internal static string MF_TextValueCheckInfo {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(22864), resourceCulture);
            }
        }

        internal static string MF_UndoRenameSuccess {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(22910), resourceCulture);
            }
        }

        internal static string MF_UndoResultFail {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(22954), resourceCulture);
            }
        }

        internal static string MF_UndoResultSuccess {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(22992), resourceCulture);
            }
        }

        internal static string MF_Unregistered {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(23036), resourceCulture);
            }
        }

        internal static string MF_UpgradeErrorMsg {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(23070), resourceCulture);
            }
        }

        internal static string MF_UpgradExeNotFound {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(23110), resourceCulture);
            }
        }

        internal static string MF_UpgradQuestion {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(23154), resourceCulture);
            }
        }

        internal static string MF_VersionClientNotFountMsg {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(23192), resourceCulture);
            }
        }

        internal static string MF_VersionMsg {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(23250), resourceCulture);
            }
        }

        internal static string NameIsNullCheckMsg {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(23280), resourceCulture);
            }
        }

        internal static string PREFIX {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(23320), resourceCulture);
            }
        }

        internal static string Question {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(23336), resourceCulture);
            }
        }

        internal static string REMOVE {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(23356), resourceCulture);
            }
        }

        internal static string REPLACE {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(23372), resourceCulture);
            }
        }

        internal static string ReplaceOptionDescription {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(23390), resourceCulture);
            }
        }

        internal static string RuleTemplateExistMsg {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(23442), resourceCulture);
            }
        }

        internal static string SequenceOptionDesc1 {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(23486), resourceCulture);
            }
        }

        internal static string SequenceOptionDesc2 {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(23528), resourceCulture);
            }
        }

        internal static string STRING {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(23570), resourceCulture);
            }
        }

        internal static string StringOptionDescription {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(23586), resourceCulture);
            }
        }

        internal static string SUFFIX {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(23636), resourceCulture);
            }
        }

        internal static string UPPERCASE {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(23652), resourceCulture);
            }
        }

        internal static string Warning {
            get {
                return ResourceManager.GetString(ECo8dAxFuP8Y8VDWW5.c.Ygi2Fh0hm(23674), resourceCulture);
            }
        }
    }
}
