// Test helpers for driving the program as a person would: one UI thread for every form, private
// handlers called by reflection where a person would click, and modal dialogs answered when they show.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace FrontEndV1_4.Tests
{
    public static class Ui
    {
        private static readonly BlockingCollection<Action> mWork = new BlockingCollection<Action>();
        private static Thread mThread;
        private const BindingFlags All = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>Runs the action on the one UI thread and waits for it, passing its exception on.</summary>
        public static void Run(Action pAction)
        {
            if (mThread == null)
            {
                mThread = new Thread(() => { foreach (Action lWork in mWork.GetConsumingEnumerable()) lWork(); });
                mThread.SetApartmentState(ApartmentState.STA);
                mThread.IsBackground = true;
                mThread.Start();
            }
            Exception lError = null;
            var lLeftOpen = new System.Collections.Generic.List<string>();
            var lDone = new ManualResetEventSlim();
            mWork.Add(() =>
            {
                // A dialog nobody answers would hang the run: after a minute every open dialog is closed.
                var lWatchdog = new System.Windows.Forms.Timer { Interval = 60000 };
                lWatchdog.Tick += (s, e) =>
                {
                    foreach (Form lForm in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                    {
                        lLeftOpen.Add(lForm.GetType().Name + " " + lForm.Text);
                        lForm.Close();
                    } //foreach
                };
                lWatchdog.Start();
                try { pAction(); } catch (Exception e) { lError = e; } finally { lWatchdog.Dispose(); lDone.Set(); }
            });
            lDone.Wait();
            if (lError != null) ExceptionDispatchInfo.Capture(lError).Throw();
            if (lLeftOpen.Count > 0) throw new TimeoutException("dialogs left open: " + string.Join(", ", lLeftOpen));
        }

        public static object Call(object pTarget, string pName, params object[] pArgs)
        {
            Type lType = pTarget as Type ?? pTarget.GetType();
            MethodInfo lMethod = lType.GetMethods(All).First(m => m.Name == pName && m.GetParameters().Length == pArgs.Length);
            try
            {
                return lMethod.Invoke(pTarget is Type ? null : pTarget, pArgs);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>Clicks a handler that takes (sender, EventArgs).</summary>
        public static void Click(object pTarget, string pHandler)
        {
            Call(pTarget, pHandler, null, EventArgs.Empty);
        }

        public static T Field<T>(object pTarget, string pName)
        {
            Type lType = pTarget as Type ?? pTarget.GetType();
            for (; lType != null; lType = lType.BaseType)
            {
                FieldInfo lField = lType.GetField(pName, All);
                if (lField != null) return (T)lField.GetValue(pTarget is Type ? null : pTarget);
            }
            throw new MissingFieldException(pName);
        }

        /// <summary>Answers the next form of type T that shows (a modal dialog) with the given action.</summary>
        public static void WhenShown<T>(Action<T> pAnswer) where T : Form
        {
            var lTimer = new System.Windows.Forms.Timer { Interval = 50 };
            lTimer.Tick += (s, e) =>
            {
                T lForm = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (lForm == null) return;
                lTimer.Stop();
                lTimer.Dispose();
                pAnswer(lForm);
            };
            lTimer.Start();
        }

        /// <summary>Closes each message box as it shows, keeping its text, until the returned timer is disposed.</summary>
        public static IDisposable CloseMessages(System.Collections.Generic.List<string> pTexts)
        {
            var lTimer = new System.Windows.Forms.Timer { Interval = 50 };
            lTimer.Tick += (s, e) =>
            {
                foreach (Form lBox in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                {
                    pTexts.Add(Field<string>(lBox, "msgbox_text"));
                    lBox.Close();
                } //foreach
            };
            lTimer.Start();
            return lTimer;
        }

        /// <summary>Presses the given button of the next message box.</summary>
        public static void AnswerMessage(string pButton)
        {
            var lTimer = new System.Windows.Forms.Timer { Interval = 50 };
            lTimer.Tick += (s, e) =>
            {
                Form lBox = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                if (lBox == null) return;
                lTimer.Dispose();
                ((Button)Ui.Find(lBox, c => c is Button && c.Text.Replace("&", "") == pButton)).PerformClick();
            };
            lTimer.Start();
        }

        /// <summary>Presses the button (or tile item) whose text is given, as a person would.</summary>
        public static void Press(Control pRoot, string pText)
        {
            Control lButton = Find(pRoot, c => c is Button && c.Text == pText);
            if (lButton == null) throw new InvalidOperationException("no button " + pText + " on " + pRoot.Name);
            ((Button)lButton).PerformClick();
        }

        public static Control Find(Control pRoot, Func<Control, bool> pMatch)
        {
            if (pMatch(pRoot)) return pRoot;
            foreach (Control lChild in pRoot.Controls)
            {
                Control lFound = Find(lChild, pMatch);
                if (lFound != null) return lFound;
            } //foreach
            return null;
        }

        /// <summary>Lets the message loop run for a while (timers, layout).</summary>
        public static void Pump(int pMilliseconds)
        {
            DateTime lEnd = DateTime.Now.AddMilliseconds(pMilliseconds);
            while (DateTime.Now < lEnd) { Application.DoEvents(); Thread.Sleep(10); }
        }
    }
}
