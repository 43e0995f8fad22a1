/*
 * Test harness that owns one shown Form1 and a fresh temp folder per instance. It reads and calls
 * the form's non-public members by reflection and answers the modal dialogs an action opens. Run
 * starts timers before the action; their shared tick finds the newest visible form other than the
 * main one and hands it to the next answer callback. Any form beyond the answers is recorded,
 * which fails the test. Test parallelization is off because every instance shares
 * Settings.Default, which Dispose resets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using aes_rijndael;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Security.Tests
{
    /// <summary>テスト用の補助：非公開コントロールの取得と、開いたダイアログへの応答</summary>
    public class Ui : IDisposable
    {
        /// <summary>
        /// A GUID in the name keeps each instance's folder separate, so files left by one test
        /// cannot affect another.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "sec-test-" + Guid.NewGuid().ToString("N"));
        public readonly Form1 Form = new Form1();
        /// <summary>応答したメッセージボックスの本文</summary>
        public readonly List<string> Messages = new List<string>();

        public Ui()
        {
            Directory.CreateDirectory(Dir);
            Form.Show();
        }

        public void Dispose()
        {
            // Resetting before disposal restores the persisted options to their defaults, so
            // option changes do not leak into later tests.
            aes_rijndael.Properties.Settings.Default.Reset();
            Form.Dispose();
            // The recursive delete also removes the nested folders that File creates.
            Directory.Delete(Dir, true);
        }

        public T Get<T>(string name) => Get<T>(Form, name);

        public static T Get<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);

        public static object Call(object owner, string method, params object[] args) =>
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(owner, args);

        public string File(string name, int size)
        {
            string path = Path.Combine(Dir, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            var bytes = new byte[size];
            // Seeding Random with the size makes the content repeatable: two files of the same
            // size get the same bytes.
            new Random(size).NextBytes(bytes);
            System.IO.File.WriteAllBytes(path, bytes);
            return path;
        }

        public void SetList(params string[] files)
        {
            // Replaces the list view items directly with the given strings, which need not name
            // existing files.
            Form.ItemlistView.Items.Clear();
            foreach (string f in files)
            {
                Form.ItemlistView.Items.Add(f);
            }
        }

        public string[] List() => Form.GetFileFromListView();

        /// <summary>メッセージボックスにresultで答え、本文を記録する</summary>
        public Action<Form> Msg(DialogResult result = DialogResult.OK) => f =>
        {
            // msgbox_text is a non-public field of the message box form, read here to record the
            // box's text.
            Messages.Add(Get<string>(f, "msgbox_text"));
            // Setting DialogResult on a modal form closes it with that result.
            f.DialogResult = result;
        };

        /// <summary>パスワード入力フォームに入力してOKを押す（lookでは入力前のフォームを調べる）</summary>
        public static Action<Form> Password(string password, string again = null, Action<AES_PasswordScanForm> look = null) => f =>
        {
            var form = (AES_PasswordScanForm)f;
            look?.Invoke(form);
            form.PasswordTextBox.Text = password;
            // again defaults to the same password, so the confirmation field matches.
            form.RePasswordTextbox.Text = again ?? password;
            form.OK_Button.PerformClick();
        };

        /// <summary>actionを実行し、その間に開いたダイアログへ順にanswersで答える</summary>
        public void Run(Action action, params Action<Form>[] answers)
        {
            var handled = new HashSet<Form>();
            var unexpected = new List<string>();
            int next = 0;
            //MonoのTimerは自分のTickの中では鳴らないので、入れ子のダイアログ用に複数用意する
            var timers = Enumerable.Range(0, 4).Select(i => new Timer { Interval = 50 }).ToList();
            EventHandler tick = (s, e) =>
            {
                // Application.OpenForms lists forms in opening order, so the last visible
                // unhandled one is the innermost dialog.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f != Form && !handled.Contains(f));
                if (top == null)
                {
                    return;
                }
                // Marking the form as handled before answering keeps another timer's tick from
                // answering it a second time.
                handled.Add(top);
                if (next < answers.Length)
                {
                    answers[next++](top);
                }
                else
                {
                    unexpected.Add(top.GetType().Name + ": " + (top.GetType().Name == "MessageBoxForm" ? Get<string>(top, "msgbox_text") : top.Text));
                    // Closing the unexpected form lets the action carry on, so the failure is
                    // reported by the assertion after it returns.
                    top.Close();
                }
            };
            foreach (Timer timer in timers)
            {
                timer.Tick += tick;
                timer.Start();
            }
            try
            {
                action();
            }
            finally
            {
                // Disposing the timers in finally stops all answering even when the action throws.
                timers.ForEach(t => t.Dispose());
            }
            Assert.Empty(unexpected);
            // Every answer must have been used, so a dialog that never appeared also fails the
            // test.
            Assert.Equal(answers.Length, next);
        }
    }
}
