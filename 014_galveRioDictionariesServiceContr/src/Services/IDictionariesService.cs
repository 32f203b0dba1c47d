/*
 * Declares one operation for reporting that a terminal group is alive.
 */
using JetBrains.Annotations;

namespace galveRio.DictionariesService.Contracts.Front.Services
{
    public interface IDictionariesService
    {
        /// <summary>
        /// The request is annotated as never null.
        /// </summary>
        void ReportTerminalGroupAlive([NotNull]TerminalGroupReportAliveRequest request);
    }
}
