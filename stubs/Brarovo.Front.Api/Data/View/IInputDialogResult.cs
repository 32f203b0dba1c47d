// Stand-in for the front program's plug-in API (not the real thing): the answer of a front input dialog; other plug-ins' partial files add its members.
namespace Brarovo.Front.Api.Data.View
{
    public partial interface IInputDialogResult
    {
    }
}
