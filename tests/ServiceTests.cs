/*
 * Drives the services grid, whose column 0 holds the display name, column 1 the service name and
 * column 2 the state text: 正在运行 for running, 已停止 for stopped. Each action right-clicks a service's
 * row to select it, calls a menu handler, and returns the message box texts it showed.
 * ServiceController keeps its list for the whole process, so a state change made in one test
 * persists. Tests that change a state therefore each use different services; the only service they
 * share, Svc5, is one the handlers refuse to stop.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace Strartup_Add.Tests
{
    public class ServiceTests
    {
        static string State(DataGridView grid, string name)
        {
            // Looks the row up by service name; a name missing from the grid gives -1 and the
            // indexer throws.
            return (string)grid.Rows[Host.Row(grid, 1, name)].Cells[2].Value;
        }

        static List<string> Act(FormUI form, string name, string handler)
        {
            DataGridView grid = Host.Get<DataGridView>(form, "dgvService");
            Host.RightClick(grid, Host.Row(grid, 1, name));
            return Host.Answer(() => Host.Click(form, handler));
        }

        [Fact]
        public void ListsServicesWithTheirStateSortedByName()
        {
            using (FormUI form = Host.Form())
            {
                DataGridView grid = Host.Get<DataGridView>(form, "dgvService");
                // Rows are sorted by service name, not by file order: Svc6 comes first in the
                // file, yet Svc1 is row 0 and Svc5 ("No Stop") is row 4.
                Assert.Equal("Svc1", grid.Rows[0].Cells[1].Value);
                Assert.Equal("No Stop", grid.Rows[4].Cells[0].Value);
                Assert.Equal("正在运行", State(grid, "Svc5"));
                Assert.Equal("已停止", State(grid, "Svc6"));
            }
        }

        [Fact]
        public void StopStopsARunningServiceAndReportsOneThatRefuses()
        {
            using (FormUI form = Host.Form())
            {
                DataGridView grid = Host.Get<DataGridView>(form, "dgvService");
                // A success message is the service name, a tab, then the result text.
                Assert.Equal(new[] { "Svc1\t服务已停止运行" }, Act(form, "Svc1", "StopMenu_Click"));
                Assert.Equal("已停止", State(grid, "Svc1"));
                Assert.Equal(new[] { "无法停止运行，该服务不支持。" }, Act(form, "Svc5", "StopMenu_Click"));
                Assert.Equal("正在运行", State(grid, "Svc5"));
                // Svc8 accepts Stop but stays running, and the form shows the same text it shows
                // for a refusal.
                Assert.Equal(new[] { "无法停止运行，该服务不支持。" }, Act(form, "Svc8", "StopMenu_Click"));
            }
        }

        [Fact]
        public void RunStartsAStoppedServiceAndReportsADisabledOne()
        {
            using (FormUI form = Host.Form())
            {
                DataGridView grid = Host.Get<DataGridView>(form, "dgvService");
                Assert.Equal(new[] { "Svc2\t服务正在运行" }, Act(form, "Svc2", "RunMenu_Click"));
                Assert.Equal("正在运行", State(grid, "Svc2"));
                Assert.Equal(new[] { "服务已被禁止无法运行。" }, Act(form, "Svc6", "RunMenu_Click"));
                Assert.Equal("已停止", State(grid, "Svc6"));
                // Svc7 accepts Start but stays stopped, and the form reports it like a disabled
                // service.
                Assert.Equal(new[] { "服务已被禁止无法运行。" }, Act(form, "Svc7", "RunMenu_Click"));
            }
        }

        [Fact]
        public void RestartRestartsARunningServiceAndStartsAStoppedOne()
        {
            using (FormUI form = Host.Form())
            {
                DataGridView grid = Host.Get<DataGridView>(form, "dgvService");
                Assert.Equal(new[] { "Svc3\t服务已重新运行" }, Act(form, "Svc3", "RebootMenu_Click"));
                Assert.Equal("正在运行", State(grid, "Svc3"));
                // Restarting a stopped service just starts it, with no message box.
                Assert.Empty(Act(form, "Svc4", "RebootMenu_Click"));
                Assert.Equal("正在运行", State(grid, "Svc4"));
                // The restart fails at its stop step, so Svc5 is left running.
                Assert.Equal(new[] { "无法停止运行，该服务不支持。" }, Act(form, "Svc5", "RebootMenu_Click"));
                Assert.Equal("正在运行", State(grid, "Svc5"));
            }
        }

        [Fact]
        public void OpenServicesConsoleDoesNothingWhereItIsMissing()
        {
            using (FormUI form = Host.Form())
            {
                // Passes only if the handler shows no message box.
                Assert.Empty(Act(form, "Svc5", "OpenService_Click"));
            }
        }
    }
}
