/*
 * Hosts one Form1 per test on a single-threaded apartment thread of its own, and the constructor
 * returns once the window has been shown. Do and Get run delegates on that thread. A background
 * thread polls the open forms, closes each message box once and records it as caption and text for
 * Boxes and WaitForBox. Dispose closes the window, waits for its thread, stops the watcher and
 * runs pending finalizers, and tests in the assembly run one at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsApplication1.Tests
{
    /// <summary>
    /// Runs the real Form1 with Application.Run on an STA thread of its own, as Program.Main does,
    /// and closes every message box that the program shows, recording "caption: text".
    /// </summary>
    public class App : IDisposable
    {
        public Form1 Form;
        private readonly List<string> boxes = new List<string>();
        private readonly Thread ui;
        private volatile bool stopping;

        public App()
        {
            ManualResetEvent shown = new ManualResetEvent(false);
            ui = new Thread(() =>
            {
                // Made inside the thread, so the window and its message loop belong to it; Run
                // returns when this window closes.
                Form = new Form1();
                Form.Shown += (s, e) => shown.Set();
                Application.Run(Form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(shown.WaitOne(30000), "the main window did not open");
            new Thread(closeBoxes) { IsBackground = true }.Start();
        }

        public void Do(Action<Form1> act)
        {
            // Invoke blocks until the delegate returns and rethrows its exceptions, so a failed
            // assert inside fails the test. A modal box shown by the delegate keeps it from
            // returning until the watcher closes that box, which is why tests can check Boxes
            // right after Do.
            Form.Invoke(act, Form);
        }

        public T Get<T>(Func<Form1, T> read)
        {
            return (T)Form.Invoke(read, Form);
        }

        public string Message(string key)
        {
            return Form.rm.GetString(key, Form.ci);
        }

        public string[] Boxes()
        {
            lock (boxes) return boxes.ToArray();
        }

        public void ClearBoxes()
        {
            lock (boxes) boxes.Clear();
        }

        public void WaitForBox(string captionKey, string textKey)
        {
            string box = Message(captionKey) + ": " + Message(textKey);
            WaitFor(() => Boxes().Contains(box), box);
        }

        public static void WaitFor(Func<bool> condition, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                Thread.Sleep(50);
            }
        }

        private void closeBoxes()
        {
            HashSet<Form> seen = new HashSet<Form>();
            while (!stopping)
            {
                Thread.Sleep(50);
                Form[] forms;
                try
                {
                    forms = Application.OpenForms.Cast<Form>().ToArray();
                }
                catch (InvalidOperationException)
                {
                    continue;
                }
                foreach (Form box in forms)
                {
                    // A box is found by its type name and its text is read from the private field
                    // msgbox_text, so only a WinForms whose message box is such a form is watched;
                    // the seen set keeps a box from being recorded twice while it is still open.
                    if (box.GetType().Name != "MessageBoxForm" || !box.IsHandleCreated || !seen.Add(box))
                    {
                        continue;
                    }
                    try
                    {
                        box.BeginInvoke(new MethodInvoker(box.Close));
                    }
                    catch (InvalidOperationException)
                    {
                        // A box whose close could not be queued is dropped from seen, so a later
                        // round retries it.
                        seen.Remove(box);
                        continue;
                    }
                    FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    lock (boxes) boxes.Add(box.Text + ": " + text.GetValue(box));
                }
            }
        }

        public void Dispose()
        {
            if (!Form.IsDisposed)
            {
                Do(f => { f.closeBlock = false; f.Close(); });
            }
            ui.Join(10000);
            Thread.Sleep(300);
            stopping = true;
            // libgdiplus frees fonts on the finalizer thread and is not safe beside a drawing
            // thread, so the finalizers run here, between two windows
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
