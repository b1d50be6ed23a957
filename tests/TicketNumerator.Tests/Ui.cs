using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TicketNumerator.Tests
{
    /// <summary>
    /// The window tests share one display, so they run one at a time.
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

        /// <summary>Runs a message loop with host as its window until the job ends it.</summary>
        public static void Run(Form host, Action onShown)
        {
            host.Shown += (s, e) => onShown();
            Application.Run(host);
        }
    }
}
