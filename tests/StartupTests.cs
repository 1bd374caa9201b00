/*
 * Drives the startup grid, whose columns hold the Run value's name, its command, the file name and
 * the size as "N 字节". The values come from the registry Host prepared, and several tests add their
 * own, so each uses distinct names. It also checks which context menu a right-click assigns to the
 * form, and the copy, change, add and delete handlers. Windows those handlers open are answered
 * through Host.Answer.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Strartup_Add.Tests
{
    public class StartupTests
    {
        [Fact]
        public void ListsRunValuesSortedByName()
        {
            // An unquoted path followed by an argument: the command as a whole names no file, so
            // its size cell stays DBNull.
            Host.Run.SetValue("Args", Path.Combine(Host.Dir, "z.exe") + " -min");
            using (FormUI form = Host.Form())
            {
                DataGridView grid = Host.Get<DataGridView>(form, "dgvStartup");
                int alpha = Host.Row(grid, 0, "Alpha");
                Assert.True(alpha >= 0 && alpha < Host.Row(grid, 0, "Zeta"));
                DataGridViewCellCollection cells = grid.Rows[alpha].Cells;
                // The command keeps its quotes and "-min". The file name and size are still found,
                // so quotes and arguments are stripped only for the file lookup.
                Assert.Equal("\"" + Path.Combine(Host.Dir, "my apps/a.exe") + "\" -min", cells[1].Value);
                Assert.Equal("a.exe", cells[2].Value);
                Assert.Equal("5 字节", cells[3].Value);
                Assert.Equal(System.DBNull.Value, grid.Rows[Host.Row(grid, 0, "Args")].Cells[3].Value);
            }
        }

        [Fact]
        public void RightClickShowsTheMenuOfWhatIsClicked()
        {
            using (FormUI form = Host.Form())
            {
                DataGridView startup = Host.Get<DataGridView>(form, "dgvStartup");
                DataGridView service = Host.Get<DataGridView>(form, "dgvService");
                // Right-clicking a row selects its first cell and sets the row menu. Empty space
                // gets the grid's own menu for startup items, and no menu for services.
                Host.RightClick(startup, 1);
                Assert.Same(Host.Get<ContextMenuStrip>(form, "StartupMainMenu"), form.ContextMenuStrip);
                Assert.True(startup.Rows[1].Cells[0].Selected);
                Host.RightClick(startup, -1);
                Assert.Same(Host.Get<ContextMenuStrip>(form, "StartupMenu"), form.ContextMenuStrip);
                Host.RightClick(service, 2);
                Assert.Same(Host.Get<ContextMenuStrip>(form, "ServiceMainMenu"), form.ContextMenuStrip);
                Assert.True(service.Rows[2].Cells[0].Selected);
                Host.RightClick(service, -1);
                Assert.Null(form.ContextMenuStrip);
            }
        }

        [Fact]
        public void CopyPutsTheCommandOnTheClipboard()
        {
            using (FormUI form = Host.Form())
            {
                DataGridView grid = Host.Get<DataGridView>(form, "dgvStartup");
                int row = Host.Row(grid, 0, "Alpha");
                Host.RightClick(grid, row);
                Host.Click(form, "CopyMenu_Click");
                // The copied text is the command cell exactly as listed.
                Assert.Equal(grid.Rows[row].Cells[1].Value, Clipboard.GetText());
            }
        }

        [Fact]
        public void ChangeWritesTheChosenFileQuotedAndCancelWritesNothing()
        {
            Host.Run.SetValue("Change", Host.NewFile("old.exe", 1));
            string chosen = Host.NewFile("new dir/new.exe", 2);
            using (FormUI form = Host.Form())
            {
                DataGridView grid = Host.Get<DataGridView>(form, "dgvStartup");
                Host.RightClick(grid, Host.Row(grid, 0, "Change"));
                // Cancelling the file dialog shows no message and leaves the value as it was.
                Assert.Empty(Host.Answer(() => Host.Click(form, "ModifyMenu_Click"), Host.Cancel));
                Assert.Equal(Path.Combine(Host.Dir, "old.exe"), Host.Run.GetValue("Change"));
                Host.Answer(() => Host.Click(form, "ModifyMenu_Click"), Host.Choose(chosen));
                // The chosen path is written wrapped in quotes, even though it contains a space.
                // The size cell is refreshed to the new file's 2 bytes.
                Assert.Equal("\"" + chosen + "\"", Host.Run.GetValue("Change"));
                Assert.Equal("2 字节", grid.Rows[Host.Row(grid, 0, "Change")].Cells[3].Value);
                Host.RightClick(grid, Host.Row(grid, 0, "Zeta"));
                Host.Answer(() => Host.Click(form, "ModifyMenu_Click"), Host.Cancel);
                // Zeta's value, written without quotes, is also left untouched by a cancel.
                Assert.Equal(Path.Combine(Host.Dir, "z.exe"), Host.Run.GetValue("Zeta"));
            }
        }

        [Fact]
        public void AddWritesNameAndPathAndRefusesAnEmptyName()
        {
            string file = Host.NewFile("added.exe", 4);
            using (FormUI form = Host.Form())
            {
                DataGridView grid = Host.Get<DataGridView>(form, "dgvStartup");
                int values = Host.Run.ValueCount;
                // The file is chosen first and then the name. A whitespace-only name is refused
                // with a message, no value is written, and Host.Name closes the window left open.
                Assert.Equal(new[] { "名称与路径不能为 NULL" }, Host.Answer(() => Host.Click(form, "AddMenuD_Click"), Host.Choose(file), Host.Name(" ")));
                Assert.Equal(values, Host.Run.ValueCount);
                // AddMenu_Click runs the same flow as AddMenuD_Click, here with a valid name.
                Host.Answer(() => Host.Click(form, "AddMenu_Click"), Host.Choose(file), Host.Name("Added"));
                Assert.Equal("\"" + file + "\"", Host.Run.GetValue("Added"));
                Assert.Equal("added.exe", grid.Rows[Host.Row(grid, 0, "Added")].Cells[2].Value);
            }
        }

        [Fact]
        public void DeleteRemovesTheValueAndAMissingOneIsRefused()
        {
            Host.Run.SetValue("Gone", Host.NewFile("gone.exe", 1));
            using (FormUI form = Host.Form())
            {
                DataGridView grid = Host.Get<DataGridView>(form, "dgvStartup");
                Host.RightClick(grid, Host.Row(grid, 0, "Gone"));
                // Deleting shows no message and removes both the registry value and its grid row.
                Assert.Empty(Host.Answer(() => Host.Click(form, "DelMenu_Click")));
                Assert.Null(Host.Run.GetValue("Gone"));
                Assert.Equal(-1, Host.Row(grid, 0, "Gone"));
                int rows = grid.RowCount;
                // Deleting again without a new right-click aims at the value already removed. It
                // is refused with this message, and the grid keeps all its rows.
                Assert.Equal(new[] { "拒绝访问," }, Host.Answer(() => Host.Click(form, "DelMenu_Click")));
                Assert.Equal(rows, grid.RowCount);
            }
        }
    }
}
