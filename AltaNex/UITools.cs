/*
 * Shows modal message boxes whose captions are read from the Resources strings on each call, and
 * exposes the resource manager those strings come from.
 */
using System.Resources;
using System.Windows.Forms;
using AltaNex.Properties;

namespace AltaNex
{
    /// <summary>
    /// Message boxes with the program's captions, and the program's resource texts.
    /// </summary>
    public static class UITools
    {
        public static void ShowInformationMessage(string text)
        {
            MessageBox.Show(text, Resources.txt_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowErrorMessage(string text)
        {
            MessageBox.Show(text, Resources.txt_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// The caller picks the buttons and reads the answer from the returned DialogResult, such
        /// as Yes or No for MessageBoxButtons.YesNo.
        /// </summary>
        public static DialogResult ShowQuestionMessage(string text, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, Resources.txt_Question, buttons, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Lets callers look up other resource texts by name from the source that supplies the
        /// captions.
        /// </summary>
        public static ResourceManager GetResourceManager()
        {
            return Resources.ResourceManager;
        }
    }
}
