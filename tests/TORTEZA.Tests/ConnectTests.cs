using System;
using System.Linq;
using System.Windows.Forms;
using TORTEZA.PrinoVex.Recovery.SQLDecryptor;
using TORTEZA.PrinoVex.Recovery.SQLDecryptor.Common;
using Xunit;

namespace TORTEZA.Tests
{
    public class ConnectTests : IDisposable
    {
        private readonly StandIn m_objStandIn = new StandIn();
        private readonly FrmMain m_objForm = Ui.Start();
        private readonly ConnectUserControl m_objConnect;

        public ConnectTests()
        {
            Ui.Raise(Ui.Find<Button>(m_objForm, "buttonStart"));
            m_objConnect = (ConnectUserControl)Ui.Shown(m_objForm);
        }

        public void Dispose()
        {
            m_objForm.Dispose();
            m_objStandIn.Dispose();
        }

        private void Type(string p_strServer, string p_strUser, string p_strPassword)
        {
            m_objConnect.radioButton_SQLServerAuthentication.Checked = true;
            Ui.Find<ComboBox>(m_objConnect, "comboBox_Server_Names_main_List").Text = p_strServer;
            m_objConnect.textBox_ConnectUserName.Text = p_strUser;
            m_objConnect.textBox_ConnectPassword.Text = p_strPassword;
        }

        /// <summary>
        /// Drops down Database Name, waits for the connection and returns the alerts shown.
        /// </summary>
        private string[] DropDownDatabases(bool p_blConnects = true)
        {
            return Ui.Answer("OK", () =>
            {
                Ui.Raise(m_objConnect.comboBox_ConnectDatabaseName, "OnDropDown");
                if (p_blConnects)
                    Ui.PumpUntil(() => !m_objConnect.pictureBox_Connecting.Visible);
            }).ToArray();
        }

        [Fact]
        public void SqlServerLoginListsTheDatabases()
        {
            Type(m_objStandIn.m_strServer, StandIn.USER, StandIn.PASSWORD);
            Assert.Empty(DropDownDatabases());
            Assert.Equal(new[] { "master", "SalesDB", "ArchiveDB" }, m_objConnect.comboBox_ConnectDatabaseName.Items.Cast<string>());
        }

        [Fact]
        public void WrongPasswordShowsConnectionFailed()
        {
            Type(m_objStandIn.m_strServer, StandIn.USER, "wrong");
            Assert.Equal(new[] { Messages.CONNECTION_FAILED_ALERT }, DropDownDatabases());
            Assert.Empty(m_objConnect.comboBox_ConnectDatabaseName.Items);
        }

        [Fact]
        public void MissingInputsShowTheirAlertAndConnectToNothing()
        {
            Type("", StandIn.USER, StandIn.PASSWORD);
            Assert.Equal(new[] { Messages.SERVER_NAME_MISSING_ALERT }, DropDownDatabases(false));
            Type(m_objStandIn.m_strServer, "", StandIn.PASSWORD);
            Assert.Equal(new[] { Messages.USER_NAME_MISSING_ALERT }, DropDownDatabases(false));
            Type(m_objStandIn.m_strServer, StandIn.USER, "");
            Assert.Equal(new[] { Messages.PASSWORD_MISSING_ALERT }, DropDownDatabases(false));
            Assert.Null(Ui.Get<object>(m_objConnect, "m_objBackGroundWorker"));
        }

        [Fact]
        public void WindowsAuthenticationClearsCredentialsAndFailsWithoutKerberos()
        {
            Type(m_objStandIn.m_strServer, StandIn.USER, StandIn.PASSWORD);
            m_objConnect.radioButton_WindowsAuthentication.Checked = true;
            Assert.Equal("", m_objConnect.textBox_ConnectUserName.Text);
            Assert.False(m_objConnect.textBox_ConnectPassword.Enabled);
            Assert.Equal(new[] { Messages.CONNECTION_FAILED_ALERT }, DropDownDatabases());
        }

        [Fact]
        public void ServerListDropDownLogsThatMonoCannotEnumerateServers()
        {
            Ui.Raise(Ui.Find<ComboBox>(m_objConnect, "comboBox_Server_Names_main_List"), "OnDropDown");
            Assert.Contains("Cannot fetch SQL Server Names", Ui.ReadLog());
        }

        [Fact]
        public void InformationPictureShowsItsHint()
        {
            string[] strShown = Ui.Answer("OK", () => Ui.Raise(Ui.Find<PictureBox>(m_objConnect, "pictureBox1"))).ToArray();
            Assert.Contains("enter it manually", Assert.Single(strShown));
        }
    }
}
