/*
 * Hosts one mainForm on its own STA background thread that runs Application.Run, and gives tests
 * access to the form's private fields and methods through reflection. Calls that touch the window
 * go through Ui, which uses Invoke to run them on that loop thread, while Get and Set read and
 * write fields directly from the calling thread. Scenes are started on the thread pool and waited
 * on with End, and Row rebuilds a text row from the character grid.
 */
using System;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using NUnit.Framework;

namespace Commodore64.Tests
{
    /// <summary>
    /// A mainForm shown with its message loop running on a thread of the test. Its private
    /// members are reached by reflection; scenes are started with Task.Run, as mainTimer_Tick
    /// starts them.
    /// </summary>
    sealed class Screen : IDisposable
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        public readonly mainForm Form;
        readonly Thread loop;

        /// <summary>
        /// Blocks for up to 30 s until the form has been shown.
        /// </summary>
        public Screen(bool keepTimer = false)
        {
            mainForm form = null;
            var shown = new ManualResetEvent(false);
            // The form is created inside the thread, so it belongs to the thread that runs its
            // message loop.
            loop = new Thread(() =>
            {
                form = new mainForm();
                form.Shown += (s, e) => shown.Set();
                Application.Run(form);
            });
            // A background thread does not keep the test process alive if the form is never
            // closed.
            loop.IsBackground = true;
            // WinForms needs a single-threaded apartment on the thread that owns its windows.
            loop.SetApartmentState(ApartmentState.STA);
            loop.Start();
            Assert.IsTrue(shown.WaitOne(30000), "the form was not shown");
            // The form is read only after the Shown event has released WaitOne, which orders it
            // after the assignment on the loop thread.
            Form = form;
            if (!keepTimer)
            {
                // With the timer stopped, no scene starts on its own and only Tick advances the
                // scheduler.
                Ui(() => Get<System.Windows.Forms.Timer>("mainTimer").Stop());
            }
            // The new window's first paints put the cursor on row 6; a scene must not start
            // before they are done.
            Thread.Sleep(500);
            Ui(Form.Refresh);
        }

        public T Get<T>(string field)
        {
            // GetField returns null for a name that is not a private instance field of mainForm,
            // which makes this call throw; T must match the field's type for the cast.
            return (T)typeof(mainForm).GetField(field, Private).GetValue(Form);
        }

        public void Set(string field, object value)
        {
            typeof(mainForm).GetField(field, Private).SetValue(Form, value);
        }

        public void Ui(Action action)
        {
            Form.Invoke(action);
        }

        public void Tick()
        {
            MethodInfo tick = typeof(mainForm).GetMethod("mainTimer_Tick", Private);
            // The handler is called with a null sender because it is invoked here rather than by
            // the timer.
            Ui(() => tick.Invoke(Form, new object[] { null, EventArgs.Empty }));
        }

        public Task Start(string scene)
        {
            MethodInfo method = typeof(mainForm).GetMethod(scene, Private);
            // The scene runs on a pool thread, as under the timer, and any exception it throws
            // ends up in the returned task.
            return Task.Run(() => method.Invoke(Form, null));
        }

        /// <summary>Runs a scene to its end, then lets the repaint it asked for happen.</summary>
        public void Run(string scene)
        {
            End(Start(scene), scene);
        }

        public void End(Task scene, string name)
        {
            Assert.IsTrue(scene.Wait(TimeSpan.FromMinutes(3)), name + " did not end");
            // Update makes the form paint any invalidated area now, on the loop thread.
            Ui(Form.Update);
        }

        public bool WaitFor(Func<bool> condition, int seconds = 120)
        {
            // Polls every 20 ms on the test thread and returns false once the limit, 120 s by
            // default, has passed.
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                if (condition())
                {
                    return true;
                }
                Thread.Sleep(20);
            }
            return false;
        }

        public string Row(int row)
        {
            // screenarray is indexed [column, row] with 40 columns; null cells add nothing and
            // trailing blanks are trimmed, so a blank row reads as an empty string.
            string[,] grid = Get<string[,]>("screenarray");
            var text = new StringBuilder();
            for (int column = 0; column < 40; column++)
            {
                text.Append(grid[column, row]);
            }
            return text.ToString().TrimEnd();
        }

        public string[] Rows(int count)
        {
            var rows = new string[count];
            for (int row = 0; row < count; row++)
            {
                rows[row] = Row(row);
            }
            return rows;
        }

        public bool Ended(int milliseconds)
        {
            return loop.Join(milliseconds);
        }

        public void Dispose()
        {
            // A form that a test has already closed is disposed and can no longer take Invoke.
            if (!Form.IsDisposed)
            {
                Ui(Form.Close);
            }
            // Waits at most 10 s for Application.Run to return.
            loop.Join(10000);
        }
    }
}
