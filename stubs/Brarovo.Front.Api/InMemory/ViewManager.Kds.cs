// Stand-in for the front program's plug-in API (not the real thing): the keyboard, yes/no and input popups of the in-memory front. Each is recorded in
// Popups; the waiter's answers are those a test queued, and an empty queue answers as a cancel (a "no" for yes/no).
using System.Collections.Generic;
using Brarovo.Front.Api.Data.View;

namespace Brarovo.Front.Api.InMemory
{
    public partial class ViewManager
    {
        /// <summary>Texts the waiter types, in turn.</summary>
        public Queue<string> KeyboardAnswers { get; } = new Queue<string>();

        /// <summary>Yes (true) or no, in turn.</summary>
        public Queue<bool> YesNoAnswers { get; } = new Queue<bool>();

        /// <summary>Values the waiter enters in input dialogs, in turn.</summary>
        public Queue<IInputDialogResult> InputDialogAnswers { get; } = new Queue<IInputDialogResult>();

        public string ShowKeyboard(string title, string initialText, bool isMultiline, int maxLength, bool capitalize, bool isPassword, string subtitle, string hint)
        {
            Popups.Add(("keyboard", title, initialText));
            return KeyboardAnswers.Count > 0 ? KeyboardAnswers.Dequeue() : null;
        }

        public bool ShowYesNoPopup(string title, string text, string yesText, string noText)
        {
            Popups.Add(("yesno", title, text));
            return YesNoAnswers.Count > 0 && YesNoAnswers.Dequeue();
        }

        public IInputDialogResult ShowInputDialog(string title, InputDialogTypes type, int? initialValue, string subtitle, string hint)
        {
            Popups.Add(("input", title, type.ToString()));
            return InputDialogAnswers.Count > 0 ? InputDialogAnswers.Dequeue() : null;
        }
    }
}
