using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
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
            if (Directory.Exists(NotesDir)) Directory.Delete(NotesDir, true);
            if (Directory.Exists(Outbox)) Directory.Delete(Outbox, true);
            File.Delete(Path.Combine(SettingsManager.GetAppFolder(), "RenreDex.settings"));
        }

        public bool Running
        {
            get { return m_thread.IsAlive; }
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
            foreach (Form frm in new ArrayList(Application.OpenForms))
            {
                if (!frm.Modal || !frm.Visible)
                    continue;
                object answer = null;
                lock (m_answers) if (m_answers.Count > 0) answer = m_answers.Dequeue();

                FieldInfo fiText = frm.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                string strText = fiText != null ? (string)fiText.GetValue(frm) : frm.Text;
                Messages.Add(strText);

                object[] box = answer as object[];
                string strPath = answer as string;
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
            }
        }

        public void Do(Action action)
        {
            Form.Invoke(action);
        }

        public T Do<T>(Func<T> func)
        {
            return (T)Form.Invoke(func);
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
        }

        public void Key(Keys key)
        {
            Do(() => Call(Form, "Form1_KeyDown", Form, new KeyEventArgs(key)));
        }

        /// <summary>Mouse events raised on a control, as a tap or drag of the stylus gives them.</summary>
        public static void Mouse(Control c, string strEvent, int x, int y)
        {
            typeof(Control).GetMethod("On" + strEvent, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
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
            });
        }

        /// <summary>Closes the startup pane with a tap, as the user begins.</summary>
        public void Begin()
        {
            Do(() => Mouse((Control)Get(Form, "m_pnlStartupPane"), "MouseDown", 10, 10));
        }

        public void Dispose()
        {
            if (Running)
            {
                try { Do(() => Form.Close()); } catch (Exception) { }
                m_thread.Join(10000);
            }
        }
    }
}
