using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using E00_Common;

namespace AttachFile.Tests
{
    /// <summary>Drives the screens as a user does, and the database under them.</summary>
    public static class Ui
    {
        static Ui()
        {
            // The net stand-in remembers its connections under HOME: the tests keep theirs apart.
            Environment.SetEnvironmentVariable("HOME", Folder("home"));
        }

        public static T Get<T>(object target, string field)
        {
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                var info = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (info != null) return (T)info.GetValue(target);
            }
            throw new MissingFieldException(field);
        }

        public static T Show<T>(T form) where T : Form
        {
            form.Show();
            form.Activate();
            Application.DoEvents();
            return form;
        }

        /// <summary>Runs the message loop, as the program does, until the condition holds (at most 5 s).</summary>
        public static void RunUntil(Func<bool> done)
        {
            var context = new ApplicationContext();
            var start = DateTime.Now;
            using (var timer = new Timer { Interval = 20 })
            {
                timer.Tick += (sender, e) => { if (done() || (DateTime.Now - start).TotalSeconds > 5) context.ExitThread(); };
                timer.Start();
                Application.Run(context);
            }
        }

        /// <summary>Clicks a cell of the grid with the mouse.</summary>
        public static void ClickCell(DataGridView grid, int column, int row)
        {
            grid.Focus();
            var cell = grid.GetCellDisplayRectangle(column, row, false);
            var args = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            Invoke(grid, "OnMouseDown", args);
            Invoke(grid, "OnMouseUp", args);
            Invoke(grid, "OnMouseClick", args);
            Application.DoEvents();
        }

        public static void Invoke(object target, string method, params object[] args)
        {
            target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(target, args);
        }

        /// <summary>A new empty folder under the tests' temporary folder.</summary>
        public static string Folder(string name)
        {
            var path = Path.Combine(Path.GetTempPath(), "attachfile-tests", name);
            if (Directory.Exists(path)) Directory.Delete(path, true);
            Directory.CreateDirectory(path);
            return path;
        }

        public static void Sql(string sql)
        {
            string userError = "", systemError = "";
            if (!new Acc_Oracle().Execute_Data(ref userError, ref systemError, sql, null))
                throw new Exception(systemError);
        }

        public static DataTable Rows(string sql)
        {
            return new Acc_Oracle().Get_Data(sql);
        }

        public static string User
        {
            get { return new Acc_Oracle().Get_User(); }
        }
    }

    /// <summary>
    /// Answers the modal boxes opened while it lives: each answer goes to the next box, clicking
    /// the button with its caption (or running its action); the boxes' texts are kept.
    /// </summary>
    public sealed class Modal : IDisposable
    {
        private readonly Queue<Action<Form>> _answers = new Queue<Action<Form>>();
        private readonly HashSet<Form> _answered = new HashSet<Form>();
        private readonly Timer _timer = new Timer { Interval = 50 };
        public readonly List<string> Texts = new List<string>();

        public Modal(params string[] captions)
        {
            foreach (var caption in captions) Click(caption);
            _timer.Tick += Tick;
            _timer.Start();
        }

        public Modal Click(string caption)
        {
            return Do(form => form.Controls.OfType<Button>().First(b => b.Text == caption).PerformClick());
        }

        public Modal Do(Action<Form> answer)
        {
            _answers.Enqueue(answer);
            return this;
        }

        public int Pending
        {
            get { return _answers.Count; }
        }

        private void Tick(object sender, EventArgs e)
        {
            var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !_answered.Contains(f));
            if (form == null) return;
            _answered.Add(form);
            Texts.Add(string.Join(" ", form.Controls.OfType<Label>().Select(l => l.Text)));
            // A box that no answer was given for is closed, so that the test fails rather than waits.
            if (_answers.Count == 0) form.Close();
            else _answers.Dequeue()(form);
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
