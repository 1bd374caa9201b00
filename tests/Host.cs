/*
 * Gives every test one shared, isolated world. The static constructor runs on first use of any
 * Host member. It points Mono's file-based registry at a fresh temp folder, writes eight services
 * to a file for ServiceController to read, and seeds two Run values. The other helpers drive
 * FormUI from outside: reflection reaches its private fields and handlers, a synthetic right-click
 * selects grid rows, and Answer answers the modal windows a handler opens. Tests run one at a time
 * because they share this registry, the services' state and Application.OpenForms.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Strartup_Add.Tests
{
    /// <summary>
    /// Test helper: a registry and a services file of the test run's own, reflection on the
    /// program's private members, and a timer that answers the windows the program opens.
    /// </summary>
    static class Host
    {
        /// <summary>
        /// Instance non-public members only, so static private members are never found by Get or
        /// the handler lookups.
        /// </summary>
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        /// <summary>
        /// A new Guid per run keeps values written by earlier runs out of this one.
        /// </summary>
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "strartup-tests-" + Guid.NewGuid().ToString("N"));

        static Host()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Dir, "registry"));
            // The Run key must exist before the Run property opens it for writing.
            Directory.CreateDirectory(Path.Combine(Dir, "registry", "LocalMachine", "software", "microsoft", "windows", "currentversion", "run"));
            string services = Path.Combine(Dir, "services.txt");
            // Each flag and state appears: disabled, nostop and stuck services, with both a
            // running and a stopped stuck one.
            File.WriteAllLines(services, new[] {
                "Svc6,Disabled,Stopped,disabled", "Svc1,Stop Me,Running", "Svc2,Run Me,Stopped",
                "Svc3,Restart Running,Running", "Svc4,Restart Stopped,Stopped", "Svc5,No Stop,Running,nostop",
                "Svc7,Stuck Stopped,Stopped,stuck", "Svc8,Stuck Running,Running,stuck" });
            Environment.SetEnvironmentVariable("SERVICES_FILE", services);
            Run.SetValue("Zeta", NewFile("z.exe", 3));
            // A quoted path containing a space plus an argument, next to Zeta's bare path; the
            // file sizes are 3 and 5 bytes.
            Run.SetValue("Alpha", "\"" + NewFile("my apps/a.exe", 5) + "\" -min");
        }

        public static RegistryKey Run
        {
            // Opens the key writable on each read, so tests can both set and inspect values.
            get { return Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true); }
        }

        public static string NewFile(string name, int size)
        {
            string file = Path.Combine(Dir, name);
            // Creates parent folders, so names such as "my apps/a.exe" work.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, new byte[size]);
            return file;
        }

        public static FormUI Form()
        {
            FormUI form = new FormUI();
            // Shown rather than run modally, so the test keeps control and can drive the window
            // afterwards.
            form.Show();
            return form;
        }

        public static T Get<T>(object obj, string name)
        {
            for (Type t = obj.GetType(); ; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, Private);
                if (field != null)
                {
                    return (T)field.GetValue(obj);
                }
            }
        }

        public static void Click(FormUI form, string handler)
        {
            // Calls the private handler synchronously with a null sender; any modal window it
            // opens blocks, so callers wrap it in Answer.
            typeof(FormUI).GetMethod(handler, Private).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Right-clicks a grid's row, or its empty space below the rows when row is -1.</summary>
        public static void RightClick(DataGridView grid, int row)
        {
            // The default point sits just above the bottom edge, below the last row, which hits
            // empty grid space.
            Point p = new Point(5, grid.Height - 5);
            if (row >= 0)
            {
                Rectangle cell = grid.GetCellDisplayRectangle(0, row, false);
                p = new Point(cell.X + 5, cell.Y + 5);
            }
            // Raises the mouse-down directly rather than through window messages, with the right
            // button and one click.
            typeof(Control).GetMethod("OnMouseDown", Private).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, p.X, p.Y, 0) });
        }

        public static int Row(DataGridView grid, int column, string value)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                // Convert.ToString turns a null or DBNull cell into "", so such cells never match
                // a real value.
                if (Convert.ToString(row.Cells[column].Value) == value)
                {
                    return row.Index;
                }
            }
            return -1;
        }

        /// <summary>Picks a file in the open file dialog.</summary>
        public static Action<Form> Choose(string file)
        {
            return f =>
            {
                // Reaches the dialog through the window's private owner field, types the path into
                // its file name box, and presses its open button.
                FileDialog dialog = Get<FileDialog>(f, "owner");
                Get<ComboBox>(dialog, "fileNameComboBox").Text = file;
                Get<Button>(dialog, "openSaveButton").PerformClick();
            };
        }

        /// <summary>Fills the name in the add window and presses 添加.</summary>
        public static Action<Form> Name(string name)
        {
            return f =>
            {
                f.Controls["txbname"].Text = name;
                ((Button)f.Controls["butadd"]).PerformClick();
                // A refused name leaves the window open; closing it lets the modal call return.
                if (f.Visible)
                {
                    f.Close();
                }
            };
        }

        public static readonly Action<Form> Cancel = f => f.Close();

        /// <summary>
        /// Runs action while a timer answers each modal window it opens, in turn; message boxes
        /// are closed and their texts returned.
        /// </summary>
        public static List<string> Answer(Action action, params Action<Form>[] answers)
        {
            List<string> messages = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            int next = 0;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        // seen.Add returns false for a window already handled, so a window still
                        // open on a later tick is not answered twice.
                        if (!f.Modal || !f.Visible || !seen.Add(f))
                        {
                            continue;
                        }
                        // Only message box windows carry this private text field.
                        FieldInfo text = f.GetType().GetField("msgbox_text", Private);
                        if (text != null)
                        {
                            messages.Add((string)text.GetValue(f));
                            // BeginInvoke defers the close until the tick handler has finished.
                            f.BeginInvoke(new Action(f.Close));
                        }
                        else
                        {
                            // Answers are used in the order the windows appear: the first
                            // non-message window gets answers[0], and so on.
                            Action<Form> answer = answers[next++];
                            f.BeginInvoke(new Action(() => answer(f)));
                        }
                        // One window per tick; a window opened by an answer waits for a later
                        // tick.
                        break;
                    }
                };
                timer.Start();
                // The modal loops inside action keep pumping messages, so the timer fires while it
                // runs.
                action();
            }
            // Fails unless every supplied answer was used.
            Assert.Equal(answers.Length, next);
            return messages;
        }
    }
}
