/*
 * Lets the user pick an .exe or .bat file as soon as the form is built, then saves it as a
 * machine-wide startup entry when the add button is clicked. The button handler checks the inputs
 * and passes the trimmed name and the path text to SetRegedit. SetRegedit writes a value under the
 * Run key, using the Wow6432Node branch when FormUI.isx64 is true, and then closes the form.
 */
using System;
using System.Windows.Forms;

namespace Strartup_Add
{
    public partial class AddStartupUI : Form
    {
        public AddStartupUI()
        {
            InitializeComponent();
            OpenFile.Title = "选择启动项路径";
            OpenFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            OpenFile.Filter = "执行文件|*.exe|批处理文件|*.bat";
            OpenFile.Multiselect = false;
            // The file picker opens inside the constructor, before the form is shown; cancelling
            // leaves FileName empty.
            OpenFile.ShowDialog();
            txbname.Focus();
            if (OpenFile.FileName == "")
            {
                return;
            }
            // Inserting at index 1 puts the path between the two quotes, so C:\a b.exe becomes
            // "C:\a b.exe".
            txbpath.Text = "\"\"".Insert(1, OpenFile.FileName);
        }

        /// <summary>
        /// 添加启动项到注册表
        /// </summary>
        private void butadd_Click(object sender, EventArgs e)
        {
            // Only the name is trimmed; the path is only tested for being empty.
            if (txbname.Text.Trim() != "" && txbpath.Text != "")
            {
                SetRegedit(txbname.Text.Trim(), txbpath.Text);
            }
            else
            {
                MessageBox.Show("名称与路径不能为 NULL", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 添加到注册表
        /// </summary>
        public void SetRegedit(string name, string path)
        {
            if (FormUI.isx64)
            {
                using (Microsoft.Win32.RegistryKey reg = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Run", true))
                {
                    reg.SetValue(name, path);
                }
                this.Close();
                return;
            }
            using (Microsoft.Win32.RegistryKey reg = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true))
            {
                reg.SetValue(name, path);
            }
            this.Close();
        }

    }
}
