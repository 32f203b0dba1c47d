// Stand-in for the front program's plug-in API (not the real thing): the popups the KDS balancer plug-in shows.
using Brarovo.Front.Api.Data.View;

namespace Brarovo.Front.Api.UI
{
    public partial interface IViewManager
    {
        /// <summary>Returns the text typed, or null when cancelled.</summary>
        string ShowKeyboard(string title, string initialText, bool isMultiline, int maxLength, bool capitalize, bool isPassword, string subtitle, string hint);
        bool ShowYesNoPopup(string title, string text, string yesText, string noText);
        /// <summary>Returns the value entered, or null when cancelled.</summary>
        IInputDialogResult ShowInputDialog(string title, InputDialogTypes type, int? initialValue, string subtitle, string hint);
    }
}
