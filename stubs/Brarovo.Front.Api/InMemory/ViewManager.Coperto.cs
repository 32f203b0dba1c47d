// Stand-in for the front program's plug-in API (not the real thing): the popups of the in-memory front. Each popup shown
// is recorded; the waiter's answers are those a test queued (an empty queue answers as a cancel), and an answer the real
// popup would not accept is refused.
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Front.Api.UI;

namespace Brarovo.Front.Api.InMemory
{
    public partial class ViewManager
    {
        /// <summary>Every popup shown: its kind ("ok", "error", "chooser", "quantity"), title and text.</summary>
        public List<(string Kind, string Title, string Text)> Popups { get; } = new List<(string, string, string)>();

        /// <summary>The chooser popups shown, with their items and preselected index.</summary>
        public List<(IReadOnlyList<string> Items, int SelectedIndex)> ChooserPopups { get; } = new List<(IReadOnlyList<string>, int)>();

        /// <summary>The quantity popups shown, with their bounds and items.</summary>
        public List<(int MinimalTotal, int MaximalTotal, IReadOnlyList<(string name, int quantity, int minimalQuantity, int maximalQuantity)> Items)> QuantityPopups { get; } =
            new List<(int, int, IReadOnlyList<(string, int, int, int)>)>();

        /// <summary>Indexes the waiter chooses, in turn; -1 cancels.</summary>
        public Queue<int> ChooserAnswers { get; } = new Queue<int>();

        /// <summary>Quantities the waiter sets, in turn; null cancels.</summary>
        public Queue<IReadOnlyCollection<int>> QuantityAnswers { get; } = new Queue<IReadOnlyCollection<int>>();

        public void ShowOkPopup(string title, string text, string buttonText = null) => Popups.Add(("ok", title, text));

        public void ShowErrorPopup(string text) => Popups.Add(("error", null, text));

        public int ShowChooserPopup(string title, IReadOnlyList<string> items, int selectedIndex, ButtonWidth buttonWidth, string subtitle)
        {
            Popups.Add(("chooser", title, null));
            ChooserPopups.Add((items.ToList(), selectedIndex));
            var answer = ChooserAnswers.Count > 0 ? ChooserAnswers.Dequeue() : -1;
            if (answer < -1 || answer >= items.Count)
                throw new InvalidOperationException($"The chooser has no item {answer}.");
            return answer;
        }

        public IReadOnlyCollection<int> ShowQuantityChangerPopup(string title, string text, int minimalTotal, int maximalTotal,
            IReadOnlyCollection<(string name, int quantity, int minimalQuantity, int maximalQuantity)> items)
        {
            Popups.Add(("quantity", title, text));
            var shown = items.ToList();
            QuantityPopups.Add((minimalTotal, maximalTotal, shown));
            var answer = QuantityAnswers.Count > 0 ? QuantityAnswers.Dequeue() : null;
            if (answer == null)
                return null;
            var quantities = answer.ToList();
            if (quantities.Count != shown.Count
                || quantities.Zip(shown, (q, item) => q < item.minimalQuantity || q > item.maximalQuantity).Any(outOfRange => outOfRange)
                || quantities.Sum() < minimalTotal || quantities.Sum() > maximalTotal)
                throw new InvalidOperationException("The quantity popup does not accept these quantities.");
            return quantities;
        }
    }
}
