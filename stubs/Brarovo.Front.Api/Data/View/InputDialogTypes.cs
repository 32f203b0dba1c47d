// Stand-in for the front program's plug-in API (not the real thing): what an input dialog asks for.
namespace Brarovo.Front.Api.Data.View
{
    public enum InputDialogTypes
    {
        PlainNumber
    }
}
