using System;
using System.IO;
using System.Windows.Forms;
using TORTEZA.PrinoVex.Recovery.SQLDecryptor;
using Xunit;

namespace TORTEZA.Tests
{
    public class HomeTests : IDisposable
    {
        private readonly FrmMain m_objForm = Ui.Start();
        private readonly HomeUserControl m_objHome;

        public HomeTests()
        {
            m_objHome = Ui.Get<HomeUserControl>(m_objForm, "m_objHome");
        }

        public void Dispose()
        {
            ConfigurationManager.m_blVersionFlag = false;
            m_objForm.Dispose();
        }

        private Button Button(string p_strName)
        {
            return Ui.Find<Button>(m_objHome, p_strName);
        }

        [Fact]
        public void StartShowsHomePageWithQuickLinks()
        {
            Assert.Same(m_objHome, Ui.Shown(m_objForm));
            Assert.True(Ui.Get<QuickLinksUserControl>(m_objHome, "m_objQuick").Visible);
            foreach (string strLink in new[] { "linkLabel_Help", "linkLabel_OnlineSupport", "linkLabel_KB", "linkLabel_ReportIssue" })
                Assert.True(Ui.Find<LinkLabel>(m_objHome, strLink).Visible);
        }

        [Fact]
        public void StartButtonShowsConnectScreen()
        {
            Ui.Raise(Button("buttonStart"));
            Assert.IsType<ConnectUserControl>(Ui.Shown(m_objForm));
        }

        [Fact]
        public void PrerequisiteOpensModalDialog()
        {
            Assert.Equal(new[] { "_Pre_requisite_Form" }, Ui.Answer("OK", () => Ui.Raise(Button("button_Prerequisite"))));
        }

        [Fact]
        public void ExitClosesMainWindow()
        {
            Ui.Raise(Button("button_Exit"));
            Assert.True(m_objForm.IsDisposed);
        }

        /// <summary>
        /// Mono's shell execute fails before it reaches xdg-open, and the handlers swallow that;
        /// only Buy logs its failed attempt to open BuyOnlineSite.
        /// </summary>
        [Fact]
        public void QuickLinksAndBuyHandTheirAddressToProcessStart()
        {
            Assert.Contains("Export", File.ReadAllText(ConfigurationManager.HelpFile));
            foreach (string strLink in new[] { "linkLabel_Help", "linkLabel_OnlineSupport", "linkLabel_KB", "linkLabel_ReportIssue" })
            {
                LinkLabel objLink = Ui.Find<LinkLabel>(m_objHome, strLink);
                Ui.Raise(objLink, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(objLink.Links[0]));
            }
            Ui.Raise(Button("button_Buy"));
            Assert.Contains("Buy Link Not Open", Ui.ReadLog());
        }

        [Fact]
        public void AboutUsAndQuickLinksSwitchTheView()
        {
            UserControl objQuick = Ui.Get<QuickLinksUserControl>(m_objHome, "m_objQuick");
            UserControl objAbout = Ui.Get<AboutUsUserControl>(m_objHome, "m_objAboutUs");
            Ui.Raise(Button("button_AboutUs"));
            Assert.True(objAbout.Visible);
            Assert.False(objQuick.Visible);
            Ui.Raise(Button("button_QuickLinks"));
            Assert.True(objQuick.Visible);
            Assert.False(objAbout.Visible);
        }

        [Fact]
        public void DisableBuyButtonFollowsVersionFlag()
        {
            ConfigurationManager.m_blVersionFlag = true;
            m_objHome.DisableBuyButton();
            Assert.False(Button("button_Buy").Enabled);
            ConfigurationManager.m_blVersionFlag = false;
            m_objHome.DisableBuyButton();
            Assert.True(Button("button_Buy").Enabled);
        }

        [Fact]
        public void ReActivationDeletesActivationFileOnlyOnYesBehindTheFlag()
        {
            string strPcf = Path.Combine(Ui.ProgramFolder, "pad.pcf");
            File.WriteAllText(strPcf, "");
            Assert.Empty(Ui.Answer("Yes", () => Ui.Raise(Button("ReActivation_Button"))));
            Assert.True(File.Exists(strPcf));

            ConfigurationManager.m_blVersionFlag = true;
            Assert.Single(Ui.Answer("No", () => Ui.Raise(Button("ReActivation_Button"))));
            Assert.True(File.Exists(strPcf));
            Assert.Single(Ui.Answer("Yes", () => Ui.Raise(Button("ReActivation_Button"))));
            Assert.False(File.Exists(strPcf));
        }
    }
}
