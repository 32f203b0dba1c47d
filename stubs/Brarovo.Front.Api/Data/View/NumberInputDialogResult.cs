// Stand-in for the front program's plug-in API (not the real thing): the answer of an input dialog that asked for a number.
namespace Brarovo.Front.Api.Data.View
{
    public partial class NumberInputDialogResult : IInputDialogResult
    {
        public NumberInputDialogResult(int number)
        {
            Number = number;
        }

        public int Number { get; }
    }
}
