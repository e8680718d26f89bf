using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using RenreDex;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RenreDex.Tests
{
    /// <summary>
    /// Starts ObroNia as Program does, on a UI thread of its own, and answers the message boxes
    /// and file dialogs it opens with the answers a test queued. A box nobody expected is
    /// closed with Cancel and kept in Unexpected.
    /// </summary>
    public sealed class App : IDisposable
    {
        public static readonly string Home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        public static readonly string NotesDir = Path.Combine(Home, "RenreDex");
        public static readonly string Outbox = Path.Combine(Home, "Outbox");

        public ObroNia Form;
        public readonly List<string> Messages = new List<string>();
        public readonly List<string> Unexpected = new List<string>();
        private readonly Queue<object> m_answers = new Queue<object>();
        private readonly List<Form> m_lstAnswered = new List<Form>();
        private readonly Queue<Action> m_work = new Queue<Action>();
        private readonly Thread m_thread;
        private Exception m_exStart;

        public App() : this(true) { }

        public App(bool bFreshData)
        {
            if (bFreshData)
                ResetData();
            ManualResetEvent loaded = new ManualResetEvent(false);
            m_thread = new Thread(() =>
            {
                System.Windows.Forms.Timer watch = new System.Windows.Forms.Timer();
                watch.Interval = 50;
                watch.Tick += (s, e) => AnswerDialogs();
                watch.Start();
                System.Windows.Forms.Timer work = new System.Windows.Forms.Timer();
                work.Interval = 20;
                work.Tick += (s, e) => RunWork();
                work.Start();
                try
                {
                    Form = new ObroNia();
                    Form.Load += (s, e) => loaded.Set();
                    Application.Run(Form);
                }
                catch (Exception ex)
                {
                    m_exStart = ex;
                    loaded.Set();
                }
                watch.Stop();
                work.Stop();
            });
            m_thread.SetApartmentState(ApartmentState.STA);
            m_thread.IsBackground = true;
            m_thread.Start();
            Assert.True(loaded.WaitOne(20000), "ObroNia did not load");
            Assert.Null(m_exStart);
            Pump();
        }

        public static void ResetData()
        {
            // Mono's file dialogs start in the Desktop folder of a home
            Directory.CreateDirectory(Path.Combine(Home, "Desktop"));
            if (Directory.Exists(NotesDir)) Directory.Delete(NotesDir, true);
            if (Directory.Exists(Outbox)) Directory.Delete(Outbox, true);
            File.Delete(Path.Combine(SettingsManager.GetAppFolder(), "RenreDex.settings"));
        }

        public bool Running
        {
            get { return m_thread.IsAlive; }
        }

        public bool Ended(int iTimeoutMs)
        {
            return m_thread.Join(iTimeoutMs);
        }

        /// <summary>Queues the answer to the next message box, which must contain strText.</summary>
        public void Answer(string strText, DialogResult nResult)
        {
            lock (m_answers) m_answers.Enqueue(new object[] { strText, nResult });
        }

        /// <summary>Queues a file dialog answer: the path typed, then Open or Save.</summary>
        public void PickFile(string strPath)
        {
            lock (m_answers) m_answers.Enqueue(strPath);
        }

        private void AnswerDialogs()
        {
            m_lstAnswered.RemoveAll(f => !f.Visible);
            foreach (Form frm in new ArrayList(Application.OpenForms))
            {
                if (!frm.Modal || !frm.Visible || m_lstAnswered.Contains(frm))
                    continue;
                m_lstAnswered.Add(frm);
                object answer = null;
                lock (m_answers) if (m_answers.Count > 0) answer = m_answers.Dequeue();

                FieldInfo fiText = frm.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                string strText = fiText != null ? (string)fiText.GetValue(frm) : frm.Text;
                Messages.Add(strText);

                object[] box = answer as object[];
                string strPath = answer as string;
                // Answered after this tick, so that a box the answer opens meets a running watch.
                frm.BeginInvoke((MethodInvoker)delegate
                {
                    if (fiText != null && box != null && strText.Contains((string)box[0]))
                    {
                        frm.DialogResult = (DialogResult)box[1];
                    }
                    else if (fiText == null && strPath != null)
                    {
                        foreach (Control c in frm.Controls)
                        {
                            ComboBox cb = c as ComboBox;
                            if (cb != null && cb.DropDownStyle != ComboBoxStyle.DropDownList)
                                cb.Text = strPath;
                        }
                        foreach (Control c in frm.Controls)
                        {
                            if (c is Button && (c.Text == "Open" || c.Text == "Save"))
                                ((Button)c).PerformClick();
                        }
                    }
                    else
                    {
                        Unexpected.Add(strText);
                        frm.DialogResult = DialogResult.Cancel;
                    }
                });
            }
        }

        public void Do(Action action)
        {
            Do<object>(() => { action(); return null; });
        }

        /// <summary>
        /// Runs func on the UI thread from a timer tick, as the program's own timers run; a UI
        /// thread that hangs fails the test.
        /// </summary>
        public T Do<T>(Func<T> func)
        {
            if (!Form.InvokeRequired)
                return func();
            T result = default(T);
            Exception exThrown = null;
            ManualResetEvent done = new ManualResetEvent(false);
            lock (m_work) m_work.Enqueue(() =>
            {
                try { result = func(); }
                catch (Exception ex) { exThrown = ex; }
                finally { done.Set(); }
            });
            if (!done.WaitOne(30000))
                throw new TimeoutException("The UI thread did not answer");
            if (exThrown != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(exThrown).Throw();
            return result;
        }

        private void RunWork()
        {
            while (true)
            {
                Action action;
                lock (m_work)
                {
                    if (m_work.Count == 0) return;
                    action = m_work.Dequeue();
                }
                action();
            }
        }

        /// <summary>Lets the UI thread handle what is waiting, timers included, for iMs.</summary>
        public void Pump(int iMs = 100)
        {
            Thread.Sleep(iMs);
            if (Running) Do(() => Application.DoEvents());
        }

        public bool WaitFor(Func<bool> condition, int iTimeoutMs = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(iTimeoutMs);
            while (DateTime.Now < end)
            {
                if (Do(condition)) return true;
                Thread.Sleep(50);
            }
            return false;
        }

        public static object Get(object obj, string strName)
        {
            return obj.GetType().GetField(strName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obj);
        }

        public static void Set(object obj, string strName, object value)
        {
            obj.GetType().GetField(strName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(obj, value);
        }

        public static object Call(object obj, string strName, params object[] args)
        {
            return obj.GetType().GetMethod(strName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(obj, args);
        }

        public T Get<T>(string strName)
        {
            return Do(() => (T)Get(Form, strName));
        }

        public WritingControl Canvas
        {
            get { return Get<WritingControl>("m_wndSignature"); }
        }

        public Panel Area
        {
            get { return Get<Panel>("pnlSignatureArea"); }
        }

        /// <summary>A tap on one of the main window's picture buttons, as the designer wires it.</summary>
        public void Tap(string strPicture)
        {
            Do(() => Call(Form, "picButton_MouseDown", Get(Form, strPicture), new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
            Pump();
        }

        /// <summary>A tap on a pane's button: its Click handler, as the designer wires it.</summary>
        public void Click(Control pane, string strHandler)
        {
            Do(() => Call(pane, strHandler, pane, EventArgs.Empty));
            Pump();
        }

        /// <summary>Opens the Save pane from the main window and types the note's name.</summary>
        public NoteSave OpenSave(string strName)
        {
            Tap("picSave");
            NoteSave save = Get<NoteSave>("m_pnlNoteSave");
            Do(() => ((TextBox)Get(save, "txtNoteName")).Text = strName);
            return save;
        }

        /// <summary>A stylus event on one of the main window's controls.</summary>
        public void Press(string strControl, string strEvent, int x, int y)
        {
            Do(() => Mouse((Control)Get(Form, strControl), strEvent, x, y));
            Pump();
        }

        public void Key(Keys key)
        {
            Do(() => Call(Form, "Form1_KeyDown", Form, new KeyEventArgs(key)));
            Pump();
        }

        /// <summary>Mouse events raised on a control, as a tap or drag of the stylus gives them.</summary>
        public static void Mouse(Control c, string strEvent, int x, int y, MouseButtons button = MouseButtons.Left)
        {
            typeof(Control).GetMethod("On" + strEvent, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(c, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        }

        /// <summary>Draws one stroke through the points with the stylus on the canvas.</summary>
        public void Stroke(params int[] xy)
        {
            Do(() =>
            {
                WritingControl canvas = (WritingControl)Get(Form, "m_wndSignature");
                Mouse(canvas, "MouseDown", xy[0], xy[1]);
                for (int i = 0; i < xy.Length; i += 2)
                    Mouse(canvas, "MouseMove", xy[i], xy[i + 1]);
                Mouse(canvas, "MouseUp", xy[xy.Length - 2], xy[xy.Length - 1]);
                // Mono follows the release with a move of no button
                Mouse(canvas, "MouseMove", xy[xy.Length - 2], xy[xy.Length - 1], MouseButtons.None);
            });
            Pump();
        }

        /// <summary>Closes the startup pane with a tap, as the user begins.</summary>
        public void Begin()
        {
            Press("m_pnlStartupPane", "MouseDown", 10, 10);
        }

        [DllImport("libc")] private static extern int dup(int fd);
        [DllImport("libc")] private static extern int dup2(int fd, int fd2);
        [DllImport("libc")] private static extern int close(int fd);
        [DllImport("libc")] private static extern int fflush(IntPtr stream);

        /// <summary>
        /// What the process and its children write to standard output while action runs and
        /// until the output holds strUntil (10 s at most).
        /// </summary>
        public static string Capture(Action action, string strUntil)
        {
            string strFile = Path.GetTempFileName();
            FileStream file = new FileStream(strFile, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
            int fdSaved = dup(1);
            dup2((int)file.SafeFileHandle.DangerousGetHandle(), 1);
            try
            {
                action();
                DateTime end = DateTime.Now.AddSeconds(10);
                while (DateTime.Now < end && !ReadShared(strFile).Contains(strUntil))
                {
                    fflush(IntPtr.Zero);
                    Thread.Sleep(50);
                }
            }
            finally
            {
                fflush(IntPtr.Zero);
                dup2(fdSaved, 1);
                close(fdSaved);
                file.Dispose();
            }
            return ReadShared(strFile);
        }

        private static string ReadShared(string strFile)
        {
            using (StreamReader reader = new StreamReader(new FileStream(strFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return reader.ReadToEnd();
        }

        /// <summary>The device's resume: this process is continued.</summary>
        public static void Resume()
        {
            System.Diagnostics.Process.Start("kill", "-CONT " + System.Diagnostics.Process.GetCurrentProcess().Id).WaitForExit();
        }

        public static readonly string StubsBin = Path.GetFullPath(Path.Combine(SettingsManager.GetAppFolder(), "../../../../../stubs/bin"));

        /// <summary>A tap on the list item with this text, as its one-click activation gives it.</summary>
        public static void Choose(Control owner, string strText)
        {
            ListView list = (ListView)Get(owner, "m_wndList");
            foreach (ListViewItem item in list.Items)
                item.Selected = item.Text == strText;
            Call(owner, "m_wndList_ItemActivate", list, EventArgs.Empty);
        }

        public static List<string> ListTexts(Control owner)
        {
            List<string> lstTexts = new List<string>();
            foreach (ListViewItem item in ((ListView)Get(owner, "m_wndList")).Items)
                lstTexts.Add(item.Text);
            return lstTexts;
        }

        /// <summary>Writes a picture of one colour, or of two halves, as a PNG file.</summary>
        public static string Picture(string strPath, int iWidth, int iHeight, System.Drawing.Color left, System.Drawing.Color right)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(strPath));
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(iWidth, iHeight))
            {
                for (int x = 0; x < iWidth; x++)
                    for (int y = 0; y < iHeight; y++)
                        bmp.SetPixel(x, y, x < iWidth / 2 ? left : right);
                bmp.Save(strPath, System.Drawing.Imaging.ImageFormat.Png);
            }
            return strPath;
        }

        public static string Note(string strName, System.Drawing.Color color)
        {
            return Picture(Path.Combine(NotesDir, strName + ".PNG"), 60, 40, color, color);
        }

        public int Pixel(int x, int y)
        {
            return Do(() => Canvas.Bitmap.GetPixel(x, y).ToArgb());
        }

        public List<T> OpenForms<T>() where T : Form
        {
            return Do(() =>
            {
                List<T> lst = new List<T>();
                foreach (Form frm in Application.OpenForms)
                    if (frm is T && frm.Visible) lst.Add((T)frm);
                return lst;
            });
        }

        public void Dispose()
        {
            // The shell's state and the power queue outlive this run, as a process's end would
            // not leave them.
            Set(Get(Form, "m_objState"), "Changed", null);
            ((PowerManager)Get(Form, "powerManager1")).Dispose();
            if (Running)
            {
                try
                {
                    Do(() =>
                    {
                        foreach (Form frm in new ArrayList(Application.OpenForms))
                            if (frm != Form) frm.Close();
                        Form.Close();
                    });
                }
                catch (Exception) { }
                m_thread.Join(10000);
            }
        }
    }
}
