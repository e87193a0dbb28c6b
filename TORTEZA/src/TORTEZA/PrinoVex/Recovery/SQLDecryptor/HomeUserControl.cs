/*
 * Builds the home page: a column of buttons on the left and, on the right, one panel that stacks
 * three child controls (quick links, updates, about us) docked to fill it, so only visibility
 * decides which one shows. The constructor creates the children and then shows quick links. Start
 * raises m_objevntGetStarted so the host can change pages, and Exit closes the form held in
 * objParentFrmObject, which the host must assign first. Buy opens the configured purchase site.
 * ReActivation deletes a stored .pcf file after the user confirms, but only when the version flag
 * is set and no .Lic file lies beside the assembly.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using TORTEZA.PrinoVex.Recovery.SQLDecryptor.TelsaLin;
using System.Reflection;
using log4net;
using SysFramework.Tools;
using SysStartUpHelper;
using TORTEZA.Recovery.SQLDecryptor;

namespace TORTEZA.PrinoVex.Recovery.SQLDecryptor
{
    public partial class HomeUserControl : UserControl
    {
        #region Constructor
        /// <summary>
        /// The Add calls must follow InitializeComponent because they add to panel_HomePage, which
        /// it creates. The Display call must come last because it touches all three children.
        /// </summary>
        public HomeUserControl()
        {
            //Variable Initialization
            m_objQuick = null;
            m_objUpdate = null;
            m_objAboutUs = null;
            objParentFrmObject = null;
            components = null;
            //Initializing Component
            InitializeComponent();
            //Method
            AddQuickLinksUserControl();
            AddUpdatesUserControl();
            AddAboutUsUserControl();
            DisplayQuickLinksUserControl();
        }
        #endregion

        #region Private Variables Declaration
        //User Control Objects
        private QuickLinksUserControl m_objQuick;
        /// <summary>
        /// All three children are docked Fill in panel_HomePage, so whichever one is Visible covers
        /// the others.
        /// </summary>
        private UpdatesUserControl m_objUpdate;
        private AboutUsUserControl m_objAboutUs;
        #endregion

        #region Public Methods
        /// <summary>
        /// Enabled is the inverse of the flag: true disables Buy and false enables it. The designer
        /// creates the button hidden, so this changes only its enabled state, not whether it is
        /// shown.
        /// </summary>
        public void DisableBuyButton()
        {
            if (ConfigurationManager.m_blVersionFlag)
                button_Buy.Enabled = false;
            else
                button_Buy.Enabled = true;
        }
        #endregion

        #region Private Methods
        private void AddQuickLinksUserControl()
        {
            // If construction throws, the exception is dropped and m_objQuick stays null.
            try
            {
                //Creating QuickLinksUserControl Object
                m_objQuick = new QuickLinksUserControl();
                m_objQuick.Dock = DockStyle.Fill;
                // Starts hidden so that only the Display methods decide which child is shown.
                m_objQuick.Visible = false;

                //Add It In Panel 
                this.panel_HomePage.Controls.Add(m_objQuick);
            }
            catch (Exception)
            {
            }
        }
        private void AddUpdatesUserControl()
        {
            // A failure here leaves m_objUpdate null, and nothing reports it.
            try
            {
                //Creating UpdatesUserControl Object
                m_objUpdate = new UpdatesUserControl();
                m_objUpdate.Dock = DockStyle.Fill;
                m_objUpdate.Visible = false;

                //Add It In Panel 
                this.panel_HomePage.Controls.Add(m_objUpdate);
            }
            catch (Exception)
            {
            }
        }
        private void AddAboutUsUserControl()
        {
            // A failure here leaves m_objAboutUs null.
            try
            {
                //Creating AboutUsUserControl Object
                m_objAboutUs = new AboutUsUserControl();
                m_objAboutUs.Dock = DockStyle.Fill;
                m_objAboutUs.Visible = false;

                //Add It In Panel 
                this.panel_HomePage.Controls.Add(m_objAboutUs);
            }
            catch (Exception)
            {
            }
        }
        private void DisplayQuickLinksUserControl()
        {
            // If any child field is null, the exception stops the remaining assignments and the
            // catch hides it. The title label is created hidden, so the new text only appears if
            // something else makes the label visible.
            try
            {
                //Setting The  Task Title
                this.label_HomePageTitle.Text = "QUICK LINKS";

                //Display QuickLinks User Control 
                this.m_objQuick.Visible = true;
                this.m_objUpdate.Visible = false;
                this.m_objAboutUs.Visible = false;
                this.webBrowser_Updates.Visible = false;
            }
            catch (Exception)
            {
            }
        }
        private void DisplayAboutUsUserControl()
        {
            try
            {
                //Setting The  Task Title
                this.label_HomePageTitle.Text = "About Us";

                //Display AboutUs User Control 
                this.m_objAboutUs.Visible = true;
                this.m_objQuick.Visible = false;
                this.m_objUpdate.Visible = false;
                this.webBrowser_Updates.Visible = false;
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Events
        //Event Declaration
        public delegate void DisplayConnectUserControl();
        /// <summary>
        /// The host subscribes to learn that Start was pressed. With no subscriber, the invocation
        /// throws and the catch in buttonStart_Click drops the exception, so the button does
        /// nothing.
        /// </summary>
        public event DisplayConnectUserControl m_objevntGetStarted;
        //Event Handlers
        private void buttonStart_Click(object sender, EventArgs e)
        {
            try
            {
                //Raising Event
                m_objevntGetStarted();
            }
            catch (Exception)
            {
            }
        }
        private void button_QuickLinks_Click(object sender, EventArgs e)
        {
            try
            {
                DisplayQuickLinksUserControl();
            }
            catch (Exception)
            {
            }
        }
        private void button_AboutUs_Click(object sender, EventArgs e)
        {
            try
            {
                DisplayAboutUsUserControl();
            }
            catch (Exception)
            {
            }
        }
        private void HomeUserControl_Load(object sender, EventArgs e)
        {

        }

        private void webBrowser_Updates_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

        }

        private void button_Buy_Click(object sender, EventArgs e)
        {

            try
            {
                // Process.Start passes the configured string to the shell, which opens it with its
                // default handler. Any failure is logged instead of being shown to the user.
                string buylink = ConfigurationManager.BuyOnlineSite;
                System.Diagnostics.Process.Start(buylink);
            }
            catch (Exception ex)
            {

                TelsaLin.Decryptor.m_objLogFile.Error("Buy Link Not Open " + ex);
            }
        }

        private void button_Prerequisite_Click(object sender, EventArgs e)
        {
            _Pre_requisite_Form objPrerequisiteForm = new _Pre_requisite_Form();
            // Modal: the home page waits until the prerequisite form closes.
            objPrerequisiteForm.ShowDialog();
        }

        private void ReActivation_Button_Click(object sender, EventArgs e)
        {

            // Nothing happens unless the flag is set and the .Lic file is missing. Answering No
            // returns, and answering Yes deletes the .pcf file. Any exception from the alert or
            // the delete is dropped.
            if (ConfigurationManager.m_blVersionFlag)
            {
                // The path is the executing assembly's folder joined to the file name with a
                // backslash.
                if (!File.Exists(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\PrinoVex SQL Decryptor.Lic"))
                {
                    try
                    {
                        if (SysUtil.ShowAlert("PrinoVex SQL Decryptor", "Do you want to activate the product using new activation key ?", Choice.YesNo, IconType.Questionmark) == DialogResult.Yes)
                        {
                            ValidateParameters.DeletePCFFile(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\pad.pcf");
                        }
                        else
                        {
                            return;
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }

        }


        private void button_Exit_Click(object sender, EventArgs e)
        {
            // Throws if the host never assigned objParentFrmObject.
            objParentFrmObject.Close();
        }
        #endregion

        /// <summary>
        /// Assigned by the host; the constructor sets it to null, and Exit depends on it.
        /// </summary>
        public FrmMain objParentFrmObject;
    }
}
