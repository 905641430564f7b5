/*
 * Shows the program's modal message boxes: Information and Error offer only OK and return nothing,
 * while Question and WarningWithSelect offer Yes and No and hand back the DialogResult the user
 * chose.
 */
using System.Windows.Forms;

namespace FileRenameAssistant.CommonOperate
{
    /// <summary>
    /// 消息提示框, with captions from the language resources.
    /// </summary>
    internal class Notify
    {
        public static void Information(string message)
        {
            // Each caption is looked up by its resource key on every call, so it follows the
            // language resource loaded at start.
            MessageBox.Show(message, Common.GetString("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void Error(string message)
        {
            MessageBox.Show(message, Common.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult Question(string message)
        {
            return MessageBox.Show(message, Common.GetString("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static DialogResult WarningWithSelect(string message)
        {
            return MessageBox.Show(message, Common.GetString("Warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        }
    }
}
