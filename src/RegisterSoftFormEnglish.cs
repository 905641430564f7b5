namespace FileRenameAssistant
{
    /// <summary>
    /// 英文注册窗口: the same dialog, opened when LanguageSetting is en-US; its texts come from the
    /// language resources, so it adds nothing.
    /// </summary>
    public class RegisterSoftFormEnglish : RegisterSoftForm
    {
    }
}
