using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading;
using SelsaRen.Common.MsSQL.Db;
using SelsaRen.Common.MsSQL.UI.Controls;
using SelsaRen.Common.UI;
using SelsaRen.Common.UI.Forms;
using Xunit;

namespace SelsaRen.Build.Tests
{
    public class CommonUiTests
    {
        [Fact]
        public void ShowProgress_RunsTheProgramsWorkOffTheUiThreadToTheEnd()
        {
            List<string> done = new List<string>();
            int uiThread = Thread.CurrentThread.ManagedThreadId;
            int workThread = uiThread;
            IProgressInfo info = null;
            List<Action> actions = new List<Action>
            {
                () =>
                {
                    workThread = Thread.CurrentThread.ManagedThreadId;
                    info.ProgressUpdate.SetStepProgress("Reading", 50);
                    done.Add("first");
                },
                () =>
                {
                    info.ProgressUpdate.SetStep(1);
                    done.Add("second");
                }
            };
            // The program's own progress info (SelsaRen.Build.UI.ProgressInfo, internal)
            Type type = typeof(Core.Project).Assembly.GetType("SelsaRen.Build.UI.ProgressInfo", true);
            info = (IProgressInfo)Activator.CreateInstance(type, actions, new List<string> { "Step one", "Step two" });

            Assert.True(ProgressForm.ShowProgress(null, info));
            Assert.Equal(new[] { "first", "second" }, done);
            Assert.NotEqual(uiThread, workThread);
        }

        [Theory]
        [InlineData("", true, "", "", true, false)]
        [InlineData("srv", false, "", "", true, false)]
        [InlineData("srv", false, "sa", "Sales", true, true)]
        [InlineData("srv", true, "", "", false, false)]
        [InlineData("srv", true, "", "Sales", false, true)]
        public void ConnectionControl_ValidatesServerLoginAndDatabase(string server, bool windows, string login, string database, bool serverOnly, bool valid)
        {
            using (MsSQLConnectionControl control = new MsSQLConnectionControl { IsServerOnly = serverOnly })
            {
                control.Initialize(new MsSQLConnectionInfo(server, database, windows, login, "secret",
                    SqlAuthenticationMethod.NotSpecified, false, true));

                Assert.Equal(valid, control.ValidateUserInput(true));
                MsSQLConnectionInfo session = control.Session;
                Assert.Equal(server, session.ServerName);
                Assert.Equal(windows, session.TrustedConnection);
                Assert.Equal(windows ? string.Empty : login, session.Login);
                Assert.Equal(serverOnly ? string.Empty : database, session.DatabaseName);
            }
        }
    }
}
