/*
 * Drives WinForms forms from tests through reflection: it reads private fields, clicks buttons or
 * tool strip items, calls event handlers directly and sends synthetic left-button mouse events.
 * Dialogs polls Application.OpenForms on a WinForms timer, so it only acts while a message loop
 * runs, such as inside a modal ShowDialog. Parallel test runs are turned off for the assembly
 * because the forms list is shared by the whole process.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NorleRio;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RoadAlertManager.Tests
{
    /// <summary>
    /// Reaches the forms' own controls and handlers, and presses them as a user would.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Includes non-public instance members so Get, Invoke and Mouse can reach private fields
        /// and protected handlers; static members are not found.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static FontInfo Font(float size = 12)
        {
            return new FontInfo { font = new Font("DejaVu Sans", size) };
        }

        public static string NewFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(path);
            return path;
        }

        public static SignMesg Message(SignType type, bool rightToLeft, params string[] lines)
        {
            SignMesg sm = new SignMesg { signType = type, RightToLeft = rightToLeft };
            // Always fills exactly three lines: extra arguments are dropped and missing ones
            // become empty, so one argument gives [line, "", ""].
            for (int i = 0; i < 3; i++)
                sm.Lines[i] = i < lines.Length ? lines[i] : string.Empty;
            return sm;
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Any).GetValue(owner);
        }

        public static void Click(object owner, string field)
        {
            object control = Get<object>(owner, field);
            // Anything that is not a ToolStripItem is cast to Button, so other control types
            // throw.
            if (control is ToolStripItem)
                ((ToolStripItem)control).PerformClick();
            else
                ((Button)control).PerformClick();
        }

        public static void Invoke(object owner, string method)
        {
            // The handler gets a null sender, so it must match the (object, EventArgs) shape.
            owner.GetType().GetMethod(method, Any).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        public static void Mouse(Control control, string handler, int x, int y)
        {
            // The name must be a protected Control method taking one MouseEventArgs, such as
            // OnMouseClick.
            typeof(Control).GetMethod(handler, Any).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        public static void ClickItem(ListView list, int index)
        {
            // Selects only the target before clicking its centre, so handlers that read
            // SelectedItems see that item.
            foreach (ListViewItem item in list.Items)
                item.Selected = item.Index == index;
            Rectangle bounds = list.Items[index].Bounds;
            Mouse(list, "OnMouseClick", bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
        }
    }

    /// <summary>
    /// While it lives, closes each message box that opens and keeps its text, and hands every other
    /// modal form to the answer.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        readonly Timer timer = new Timer { Interval = 50 };
        readonly HashSet<Form> handled = new HashSet<Form>();
        public readonly List<string> Messages = new List<string>();

        public Dialogs(Action<Form> answer = null)
        {
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // handled.Add returns false for a form seen before, so each dialog is handled
                    // once across ticks.
                    if (!form.Modal || !form.Visible || !handled.Add(form))
                        continue;
                    // A private msgbox_text field marks a message box: its text is kept and the
                    // form is closed.
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null)
                    {
                        Messages.Add((string)text.GetValue(form));
                        form.Close();
                    }
                    else if (answer != null)
                    {
                        answer(form);
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
