using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TORTEZA.PrinoVex.Recovery.SQLDecryptor;
using TORTEZA.PrinoVex.Recovery.SQLDecryptor.TelsaLin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TORTEZA.Tests
{
    /// <summary>
    /// Drives the program's windows as a user would: clicks, drop-downs and answers to dialogs.
    /// </summary>
    public static class Ui
    {
        static Ui()
        {
            // This runs before any test uses Ui, so the log file that ReadLog opens is configured
            // before any form is built.
            Program.ConfigureLogFile();
        }

        public static FrmMain Start()
        {
            // With this context, continuations the form awaits come back to this thread and run
            // when DoEvents pumps messages.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            FrmMain objForm = new FrmMain();
            objForm.Show();
            // Lets the form's load and show handlers run before the test touches its controls.
            Application.DoEvents();
            return objForm;
        }

        public static T Get<T>(object p_objOwner, string p_strField)
        {
            return (T)p_objOwner.GetType().GetField(p_strField, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(p_objOwner);
        }

        public static T Find<T>(Control p_objOwner, string p_strName) where T : Control
        {
            // Single throws when no control, or more than one, carries the name.
            return (T)p_objOwner.Controls.Find(p_strName, true).Single();
        }

        /// <summary>
        /// Raises a control's event through its On... method, as a click or drop-down does.
        /// </summary>
        public static void Raise(Control p_objControl, string p_strMethod = "OnClick", EventArgs p_objArgs = null)
        {
            p_objArgs = p_objArgs ?? EventArgs.Empty;
            // The method is looked up by the exact type of the arguments, so passing
            // MouseEventArgs picks an overload that takes MouseEventArgs. Null arguments become
            // EventArgs.Empty.
            p_objControl.GetType().GetMethod(p_strMethod, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { p_objArgs.GetType() }, null)
                .Invoke(p_objControl, new object[] { p_objArgs });
        }

        /// <summary>
        /// Runs the action, answers each modal dialog it opens with the named button, and returns
        /// what the dialogs showed: a message box's text, or another dialog's type name.
        /// </summary>
        public static List<string> Answer(string p_strButton, Action p_objAction)
        {
            List<string> lstShown = new List<string>();
            HashSet<Form> objAnswered = new HashSet<Form>();
            // A Forms timer ticks on this thread, and it keeps ticking while a modal dialog runs
            // its own message loop. That is what lets it answer dialogs the action opens.
            System.Windows.Forms.Timer objTimer = new System.Windows.Forms.Timer { Interval = 50 };
            objTimer.Tick += delegate
            {
                // The copy is needed because clicking a button or closing a form changes OpenForms
                // during the loop.
                foreach (Form objForm in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Add returns false for a dialog already handled, so a dialog still open on a
                    // later tick is recorded and answered once.
                    if (!objForm.Modal || !objAnswered.Add(objForm))
                        continue;
                    FieldInfo objText = objForm.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    lstShown.Add(objText != null ? (string)objText.GetValue(objForm) : objForm.GetType().Name);
                    // When no button matches, the dialog is closed instead, which gives a modal
                    // dialog a Cancel result.
                    Button objButton = All(objForm).OfType<Button>().FirstOrDefault(b => b.Text == p_strButton);
                    if (objButton != null)
                        objButton.PerformClick();
                    else
                        objForm.Close();
                }
            };
            objTimer.Start();
            try
            {
                p_objAction();
            }
            finally
            {
                // Disposing in finally stops the timer even when the action throws, so later
                // dialogs are not answered.
                objTimer.Dispose();
            }
            return lstShown;
        }

        public static void PumpUntil(Func<bool> p_objDone)
        {
            Stopwatch objWatch = Stopwatch.StartNew();
            // The wait is capped at 60 seconds, and the assert below fails the test if the
            // condition never became true.
            while (!p_objDone() && objWatch.Elapsed < TimeSpan.FromSeconds(60))
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(p_objDone());
        }

        public static IEnumerable<Control> All(Control p_objControl)
        {
            return p_objControl.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        public static Control Shown(FrmMain p_objForm)
        {
            // The main panel is expected to hold exactly one control, the view now shown.
            return Get<Panel>(p_objForm, "panel_Main").Controls.Cast<Control>().Single();
        }

        public static string ReadLog()
        {
            // FileShare.ReadWrite allows the read while the program still holds the log open for
            // writing.
            using (FileStream objLog = new FileStream(Path.Combine(ProgramFolder, "SQLDecryptor.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                return new StreamReader(objLog).ReadToEnd();
        }

        public static string ProgramFolder
        {
            get { return Path.GetDirectoryName(typeof(FrmMain).Assembly.Location); }
        }
    }

    /// <summary>
    /// The SQL Server stand-in of stubs/, started on a free port with a seed of stubs/.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        public const string USER = "sa";
        public const string PASSWORD = "Passw0rd!";
        public readonly string m_strServer;
        private readonly Process m_objProcess;

        public StandIn(string p_strSeed = "seed.sql")
        {
            string strRoot = Ui.ProgramFolder;
            // Climbs from the program folder until a folder holding stubs is found.
            while (!Directory.Exists(Path.Combine(strRoot, "stubs")))
                strRoot = Path.GetDirectoryName(strRoot);
            string strStubs = Path.Combine(strRoot, "stubs");
            ProcessStartInfo objInfo = new ProcessStartInfo("python3", string.Format("\"{0}/sqlserver_standin.py\" --port 0 --login {1}:{2} --seed \"{0}/{3}\"", strStubs, USER, PASSWORD, p_strSeed));
            objInfo.UseShellExecute = false;
            objInfo.RedirectStandardOutput = true;
            m_objProcess = Process.Start(objInfo);
            m_strServer = m_objProcess.StandardOutput.ReadLine().Substring("listening on ".Length);
        }

        /// <summary>
        /// A SQLServer connected to the database with the stand-in's login.
        /// </summary>
        public SQLServer Connect(string p_strDBName)
        {
            SQLServer objSQLServer = new SQLServer();
            objSQLServer.m_strServerName = m_strServer;
            objSQLServer.m_strDBName = p_strDBName;
            objSQLServer.m_LoginMode = SQLServer.m_enumLoginMode.SQL;
            objSQLServer.m_strUsrName = USER;
            objSQLServer.m_strPwd = PASSWORD;
            Assert.True(objSQLServer.Connect());
            return objSQLServer;
        }

        public void Dispose()
        {
            m_objProcess.Kill();
            m_objProcess.Dispose();
        }
    }
}
