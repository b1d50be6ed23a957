using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TicketNumerator.Tests
{
    /// <summary>
    /// The window tests share one display, and tests that change the settings share them, so
    /// they run one at a time.
    /// </summary>
    [CollectionDefinition("Ui", DisableParallelization = true)]
    public class UiCollection
    {
    }

    /// <summary>
    /// Reaches a form's controls by name and answers the dialogs it opens, as a person would.
    /// </summary>
    internal static class Ui
    {
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Calls answer with each modal form that opens while the returned timer runs, the
        /// innermost first; the captions of those forms are collected in seen.
        /// </summary>
        public static Timer Answer(List<string> seen, Action<Form> answer)
        {
            Timer timer = new Timer { Interval = 100 };
            HashSet<Form> handled = new HashSet<Form>();
            timer.Tick += (s, e) =>
            {
                // A file dialog shows the same form each time it opens.
                handled.RemoveWhere(f => !f.Visible);
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (form == null || !handled.Add(form)) return;
                seen.Add(form.Text);
                answer(form);
            };
            timer.Start();
            return timer;
        }

        /// <summary>Closes a message box.</summary>
        public static void Close(Form form)
        {
            form.Close();
        }

        /// <summary>Clicks a button, or any other control such as an Arrow.</summary>
        public static void Press(Control control)
        {
            if (control is Button) ((Button)control).PerformClick();
            else Raise(control, "OnClick", EventArgs.Empty);
        }

        /// <summary>Raises a control's event through its protected On... method, as a person's input would.</summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        /// <summary>A step that does one thing.</summary>
        public static Func<bool> Do(Action action)
        {
            return () => { action(); return true; };
        }

        /// <summary>Clicks the menu item of that name.</summary>
        public static void Menu(Form form, string name)
        {
            Find<MenuStrip>(form, "menuStrip").Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).Single(i => i.Name == name).PerformClick();
        }

        /// <summary>Clicks the button of a dialog or message box that shows that text or name.</summary>
        public static Action<Form> Click(string button)
        {
            return form => Controls(form).OfType<Button>().First(b => b.Name == button || b.Text.Replace("&", "") == button).PerformClick();
        }

        /// <summary>Types a file name into a file dialog and accepts it.</summary>
        public static Action<Form> FileName(string path)
        {
            return form =>
            {
                Controls(form).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)).Text = path;
                ((Button)form.AcceptButton).PerformClick();
            };
        }

        static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandchild in Controls(child))
                    yield return grandchild;
            }
        }

        /// <summary>
        /// Starts form and runs the steps in turn, each polled until it returns true, while
        /// answers meet the dialogs that open, one each; gives the captions of those dialogs.
        /// </summary>
        public static List<string> Drive(Form form, Queue<Action<Form>> answers, params Func<bool>[] steps)
        {
            List<string> seen = new List<string>();
            int step = 0;
            bool busy = false;
            // A dialog that no answer was left for is closed, and shows in the captions.
            using (Timer answer = Answer(seen, dialog => { if (answers.Count == 0) dialog.Close(); else answers.Dequeue()(dialog); }))
            using (Timer script = new Timer { Interval = 100 })
            {
                script.Tick += (s, e) =>
                {
                    if (busy || step == steps.Length) return;
                    busy = true;
                    if (steps[step]()) step++;
                    busy = false;
                };
                form.Shown += (s, e) => script.Start();
                Application.Run(form);
            }
            Assert.Equal(steps.Length, step);
            Assert.Empty(answers);
            return seen;
        }

        /// <summary>A step that waits for the window's numbering run to end, and checks it wrote its file.</summary>
        public static Func<bool> Numbered(Form window)
        {
            return () =>
            {
                if (!Find<Button>(window, "numberButton").Enabled) return false;
                Assert.StartsWith("Written: ", Find<Label>(window, "statusLabel").Text);
                return true;
            };
        }

        /// <summary>Runs a message loop with host as its window until the job ends it.</summary>
        public static void Run(Form host, Action onShown)
        {
            host.Shown += (s, e) => onShown();
            Application.Run(host);
        }
    }
}
