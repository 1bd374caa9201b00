/*
 * Lists the values of the machine-wide Run registry key in one grid and the installed Windows
 * services in another, and lets right-click menus rewrite, delete, add or copy a Run value and
 * stop, start or restart a service. GetStartup and GetService rebuild their grid from scratch
 * through ToDataTable, and each change ends by calling them again. A right-click on a row stores
 * its value name in keyname or its service name in sername, plus its index in rowindex. The menu
 * handlers act on those stored values, not on the current selection. Mouse-down handlers swap the
 * form's own ContextMenuStrip to pick which menu appears.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.ServiceProcess;

namespace Strartup_Add
{
    public partial class FormUI : Form
    {
        #region 公共字段
        /// <summary>
        /// Shared by both grids: it holds the index of the last row right-clicked in either one,
        /// and the menu handlers use it to scroll back to and reselect that row after a reload.
        /// </summary>
        static int rowindex = 0;
        /// <summary>
        /// Set in the constructor when the folder in path exists; when true, the registry read,
        /// write and delete in this class all use the Wow6432Node Run key instead of the plain one.
        /// </summary>
        public static bool isx64 = false;
        static string path = @"C:\Program Files (x86)";
        /// <summary>
        /// Console file opened by OpenService and after a failed start of a stopped service from
        /// the run or restart menu; each use first checks that the file exists.
        /// </summary>
        static string mmcpath = @"C:\Windows\System32\zh-CN\services.msc";
        /// <summary>
        /// The longest a service menu waits for the service to reach its new state, so that one
        /// that stops at once after starting, or hangs stopping, doesn't freeze the window.
        /// </summary>
        static TimeSpan waittime = TimeSpan.FromSeconds(30);
        #endregion
        #region 初始化
        public FormUI()
        {
            InitializeComponent();
            // isx64 must be settled before GetStartup below, which picks the registry key from it.
            if (System.IO.Directory.Exists(path))
            {
                isx64 = true;
            }
            // Turned off before any DataSource is set, so the grids show only the designer's
            // columns, which bind to the DataTable columns by DataPropertyName.
            dgvStartup.AutoGenerateColumns = false;
            dgvService.AutoGenerateColumns = false;
            // Both grids are filled here, before Load, so FormUI_Load sorts rows that already
            // exist.
            GetStartup();
            GetService();
        }
        private void FormUI_Load(object sender, EventArgs e)
        {
            // Orders the startup grid by value name and the service grid by service name, columns
            // 0 and 1 as added in the designer.
            dgvStartup.Sort(dgvStartup.Columns[0], System.ComponentModel.ListSortDirection.Ascending);
            dgvService.Sort(dgvService.Columns[1], System.ComponentModel.ListSortDirection.Ascending);
            dgvStartup.ClearSelection();
            dgvService.ClearSelection();
        }
        private void FormUI_MouseDown(object sender, MouseEventArgs e)
        {
            // A mouse-down on the form outside both grids clears the menu, so no grid's menu
            // appears there.
            this.ContextMenuStrip = null;
        }
        #endregion
        #region 启动项
        private void dgvStartup_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Keeps a selected row visible in only one grid at a time; dgvService_CellClick does
            // the same the other way.
            dgvService.ClearSelection();
        }
        static string keyname;
        private void dgvStartup_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only right-clicks on data rows count; RowIndex is -1 on the column header, where
            // Rows[e.RowIndex] would throw.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                dgvStartup.ClearSelection();
                dgvService.ClearSelection();
                this.ContextMenuStrip = null;
                dgvStartup.Rows[e.RowIndex].Selected = true;
                // Column 0 holds the Run value name, which ModifyPath and DelMenu_Click use as the
                // registry value to overwrite or delete.
                keyname = Convert.ToString(dgvStartup.Rows[e.RowIndex].Cells[0].Value);
                rowindex = e.RowIndex;
                this.ContextMenuStrip = StartupMainMenu;
            }
        }
        private void dgvStartup_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                dgvStartup.ClearSelection();
                dgvService.ClearSelection();
                this.ContextMenuStrip = null;
                // StartupMenu holds only the add item, which needs no selected row, so it can be
                // offered anywhere on the grid.
                this.ContextMenuStrip = StartupMenu;
            }
        }
        private void GetStartup()
        {
            List<StartupClass> list = new List<StartupClass>();
            StartupClass startup;
            RegistryKey reg;
            if (isx64)
            {
                reg = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Run", true);
            }
            else
            {
                reg = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
            }
            string[] keyValue = reg.GetValueNames();
            for (int i = 0; i < keyValue.Length; i++)
            {
                startup = new StartupClass();
                startup.StartupName = keyValue[i];
                // This local path shadows the static path field inside the loop body.
                string path = Convert.ToString(reg.GetValue(keyValue[i]));
                startup.StartupPath = path;
                try
                {
                    // The pattern skips a leading quote and takes the text up to the next quote:
                    // for "\"C:\Tools\a.exe\" /min" it yields C:\Tools\a.exe, while an unquoted
                    // command is taken whole.
                    FileInfo file = new FileInfo(Regex.Match(path, "([^\"].[^\"]*)").Value);
                    // FileName is assigned before Length is read, so a command naming a missing
                    // file still shows a file name.
                    startup.FileName = file.Name;
                    startup.FileSize = file.Length + " 字节";
                }
                catch
                {
                    // A command that names no existing file, such as a deleted file or an unquoted
                    // path with arguments, is listed with its size left empty.
                }
                list.Add(startup);
            }
            reg.Close();
            // Null properties become DBNull in the table, so those grid cells show blank.
            dgvStartup.DataSource = list.ToDataTable();
        }
        private void CopyMenu_Click(object sender, EventArgs e)
        {
            // Column 1 is the full Run command, quotes and arguments included, as stored in the
            // registry.
            string str = dgvStartup.Rows[rowindex].Cells[1].Value.ToString();
            Clipboard.SetData(DataFormats.Text, str);
        }
        private void ModifyPath()
        {
            OpenFile.Title = "重新选择启动项路径";
            OpenFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            OpenFile.Multiselect = false;
            OpenFile.Filter = "执行文件|*.exe|批处理文件|*.bat";
            // Cleared first, so a cancelled dialog leaves FileName empty and nothing is written,
            // even after an earlier selection.
            OpenFile.FileName = "";
            OpenFile.ShowDialog();
            if (OpenFile.FileName == "")
            { return; }
            if (isx64)
            {
                try
                {
                    using (RegistryKey reg = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Run", true))
                    {
                        // The chosen path is written in quotes: inserting C:\a.exe at index 1 of
                        // the two-quote string gives "\"C:\a.exe\"", which GetStartup's pattern
                        // reads back as the file; arguments in the old command are not carried
                        // over.
                        reg.SetValue(keyname, "\"\"".Insert(1, OpenFile.FileName));
                    }
                }
                catch
                {
                    // Any failure here ends the method without reloading the grid.
                    MessageBox.Show("拒绝访问", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                try
                {
                    using (RegistryKey reg = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true))
                    {
                        reg.SetValue(keyname, "\"\"".Insert(1, OpenFile.FileName));
                    }
                }
                catch
                {
                    MessageBox.Show("拒绝访问", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // After the reload, rowindex still names the row that was right-clicked, and the grid
            // scrolls to it and reselects it.
            GetStartup();
            dgvStartup.FirstDisplayedScrollingRowIndex = dgvStartup.Rows[rowindex].Index;
            dgvStartup.ClearSelection();
            dgvStartup.Rows[rowindex].Selected = true;
        }
        private void ModifyMenu_Click(object sender, EventArgs e)
        {
            ModifyPath();
        }
        private void AddMenu_Click(object sender, EventArgs e)
        {
            AddStartupUI add = new AddStartupUI();
            // ShowDialog blocks until the add window closes, so the reload below sees whatever it
            // wrote.
            add.ShowDialog();
            GetStartup();
            // With no rows, Rows[RowCount - 1] would be Rows[-1] and throw, so scrolling is
            // skipped; otherwise the grid scrolls to its last row.
            if (dgvStartup.RowCount > 0)
            {
                dgvStartup.FirstDisplayedScrollingRowIndex = dgvStartup.Rows[dgvStartup.RowCount - 1].Index;
            }
            dgvStartup.ClearSelection();
        }
        private void AddMenuD_Click(object sender, EventArgs e)
        {
            // Same steps as AddMenu_Click, for the menu shown on the grid's blank area.
            AddStartupUI add = new AddStartupUI();
            add.ShowDialog();
            GetStartup();
            if (dgvStartup.RowCount > 0)
            {
                dgvStartup.FirstDisplayedScrollingRowIndex = dgvStartup.Rows[dgvStartup.RowCount - 1].Index;
            }
            dgvStartup.ClearSelection();
        }
        private void DelMenu_Click(object sender, EventArgs e)
        {
            if (isx64)
            {
                try
                {
                    using (RegistryKey reg = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Run", true))
                    {
                        // DeleteValue throws when no value has this name, which lands in the catch
                        // below the same as denied access.
                        reg.DeleteValue(keyname);
                    }
                }
                catch
                {
                    MessageBox.Show("拒绝访问,", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                try
                {
                    using (RegistryKey reg = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true))
                    {
                        reg.DeleteValue(keyname);
                    }
                }
                catch
                {
                    MessageBox.Show("拒绝访问,", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            GetStartup();
            dgvStartup.ClearSelection();
        }
        #endregion
        #region 服务项
        private void dgvService_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dgvStartup.ClearSelection();
        }
        static string sername;
        private void dgvService_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                dgvStartup.ClearSelection();
                dgvService.ClearSelection();
                this.ContextMenuStrip = null;
                dgvService.Rows[e.RowIndex].Selected = true;
                // Column 1 is the service name, the value matched against
                // ServiceController.ServiceName; column 0 holds only the display name.
                sername = Convert.ToString(dgvService.Rows[e.RowIndex].Cells[1].Value);
                rowindex = e.RowIndex;
                this.ContextMenuStrip = ServiceMainMenu;
            }
        }
        private void dgvService_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                dgvStartup.ClearSelection();
                dgvService.ClearSelection();
                // Unlike the startup grid, the service grid has no menu for its blank area.
                this.ContextMenuStrip = null;
            }
        }
        private void GetService()
        {
            List<ServiceClass> list = new List<ServiceClass>();
            ServiceClass service;
            // GetServices gives a fresh set of controllers on each call, so each reload shows
            // current states.
            foreach (ServiceController ctrl in ServiceController.GetServices())
            {
                service = new ServiceClass();
                service.DisplayName = ctrl.DisplayName;
                service.ServiceName = ctrl.ServiceName;
                // Only Running is told apart; paused and pending states such as StartPending also
                // show as stopped.
                if (Convert.ToString(ctrl.Status) == "Running")
                {
                    service.CurrentState = "正在运行";
                }
                else
                {
                    service.CurrentState = "已停止";
                }
                list.Add(service);
            }
            dgvService.DataSource = list.ToDataTable();
        }
        private void StopMenu_Click(object sender, EventArgs e)
        {
            // The services are enumerated again to find the controller named sername; if it is no
            // longer Running, the click does nothing and shows no message.
            foreach (ServiceController ctrl in ServiceController.GetServices())
            {
                if (ctrl.ServiceName == sername)
                {
                    if (ctrl.Status.ToString() == "Running")
                    {
                        try
                        {
                            ctrl.Stop();
                            // Blocks the UI thread until the service reports Stopped, for at most
                            // waittime; a service that hangs stopping is reported as not stopped.
                            ctrl.WaitForStatus(ServiceControllerStatus.Stopped, waittime);
                        }
                        catch
                        {
                            MessageBox.Show("无法停止运行，该服务不支持。", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // break leaves the search at once, skipping the success message and
                            // the reload.
                            break;
                        }
                        MessageBox.Show(sername + "\t服务已停止运行", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The reload rebuilds the table, and rowindex is then used to scroll back
                        // to and reselect the clicked row.
                        GetService();
                        dgvService.ClearSelection();
                        dgvService.FirstDisplayedScrollingRowIndex = dgvService.Rows[rowindex].Index;
                        dgvService.Rows[rowindex].Selected = true;
                    }
                }
            }
        }
        private void RunMenu_Click(object sender, EventArgs e)
        {
            foreach (ServiceController ctrl in ServiceController.GetServices())
            {
                if (ctrl.ServiceName == sername)
                {
                    // Only a Stopped service is started; any other state, including a pending one,
                    // makes the click do nothing.
                    if (ctrl.Status.ToString() == "Stopped")
                    {
                        try
                        {
                            ctrl.Start();
                            // A service that stops at once never reports Running, and is reported
                            // as not run after waittime.
                            ctrl.WaitForStatus(ServiceControllerStatus.Running, waittime);
                        }
                        catch
                        {
                            // Any failure, including the wait running out, shows the same message
                            // and then opens the services console when its file exists.
                            MessageBox.Show("服务已被禁止无法运行。", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            if (File.Exists(mmcpath))
                            {
                                Process.Start(mmcpath);
                            }
                            break;
                        }
                        MessageBox.Show(sername + "\t服务正在运行", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        GetService();
                        dgvService.ClearSelection();
                        dgvService.FirstDisplayedScrollingRowIndex = dgvService.Rows[rowindex].Index;
                        dgvService.Rows[rowindex].Selected = true;
                    }
                }
            }
        }
        private void RebootMenu_Click(object sender, EventArgs e)
        {
            foreach (ServiceController ctrl in ServiceController.GetServices())
            {
                if (ctrl.ServiceName == sername)
                {
                    // A stopped service is only started, with no success message.
                    if (ctrl.Status.ToString() == "Stopped")
                    {
                        try
                        {
                            ctrl.Start();
                            ctrl.WaitForStatus(ServiceControllerStatus.Running, waittime);
                        }
                        catch
                        {
                            MessageBox.Show("服务已被禁止无法运行。", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            if (File.Exists(mmcpath))
                            {
                                Process.Start(mmcpath);
                            }
                            break;
                        }
                        GetService();
                        dgvService.ClearSelection();
                        dgvService.FirstDisplayedScrollingRowIndex = dgvService.Rows[rowindex].Index;
                        dgvService.Rows[rowindex].Selected = true;
                        // continue is needed: WaitForStatus refreshes ctrl, so the Running check
                        // below would now pass and stop and start the service a second time.
                        continue;
                    }
                }
                // This block handles a service that was already running when the menu was used.
                if (ctrl.ServiceName == sername)
                {
                    if (ctrl.Status.ToString() == "Running")
                    {
                        // A service that refuses stopping, or fails to start again, is reported
                        // as on the stop and run menus.
                        try
                        {
                            ctrl.Stop();
                            ctrl.WaitForStatus(ServiceControllerStatus.Stopped, waittime);
                        }
                        catch
                        {
                            MessageBox.Show("无法停止运行，该服务不支持。", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // After a failed stop, the start is not tried.
                            break;
                        }
                        try
                        {
                            ctrl.Start();
                            ctrl.WaitForStatus(ServiceControllerStatus.Running, waittime);
                        }
                        catch
                        {
                            MessageBox.Show("服务已被禁止无法运行。", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Unlike the run menu, a failed start here does not open the services
                            // console.
                            break;
                        }
                        MessageBox.Show(sername + "\t服务已重新运行", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        GetService();
                        dgvService.ClearSelection();
                        dgvService.FirstDisplayedScrollingRowIndex = dgvService.Rows[rowindex].Index;
                        dgvService.Rows[rowindex].Selected = true;
                    }
                }
            }
        }
        private void OpenService_Click(object sender, EventArgs e)
        {
            // When the console file is missing, the click does nothing.
            if (File.Exists(mmcpath))
            {
                try
                {
                    Process.Start(mmcpath);
                }
                catch
                {
                    MessageBox.Show("打开服务错误", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion
    }
}
