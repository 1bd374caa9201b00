/*
 * Covers two things: the program's entry point opening its main window, and the ToDataTable list
 * extension that FormUI's grids are built from.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Strartup_Add.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void MainAsAdministratorOpensTheMainWindow()
        {
            // Reading Host first points the registry and the services at the test run's own.
            Assert.NotNull(Host.Dir);
            // Keeps the last window the timer saw.
            Form opened = null;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        opened = f;
                        // Closing every open window lets the entry point's blocking call return.
                        f.BeginInvoke(new System.Action(f.Close));
                    }
                };
                timer.Start();
                // Invoked with null arguments, so the entry point must take no parameters.
                typeof(FormUI).Assembly.EntryPoint.Invoke(null, null);
            }
            Assert.IsType<FormUI>(opened);
        }

        [Fact]
        public void ToDataTableMakesAColumnPerPropertyAndARowPerItem()
        {
            List<ServiceClass> list = new List<ServiceClass> {
                new ServiceClass { ServiceName = "a", CurrentState = "正在运行" }, new ServiceClass() };
            DataTable table = list.ToDataTable();
            Assert.Equal(new[] { "DisplayName", "ServiceName", "CurrentState" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal("正在运行", table.Rows[0]["CurrentState"]);
            // A null int? becomes DBNull in its cell, while 1 is kept as 1.
            DataTable nullable = new[] { new { Size = (int?)1 }, new { Size = (int?)null } }.ToList().ToDataTable();
            Assert.Equal(new object[] { 1, System.DBNull.Value }, nullable.Rows.Cast<DataRow>().Select(r => r["Size"]));
        }
    }
}
