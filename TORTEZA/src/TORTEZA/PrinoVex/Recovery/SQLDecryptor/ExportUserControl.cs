/*
 * Lets the user pick decrypted database objects from a checkbox tree and choose where they go: to
 * a target SQL Server or to SQL script files. The host builds the tree by calling AddServerNameNd
 * and then the Populate methods, which hang category nodes and object nodes under the database
 * node. AfterCheck pushes a parent's check state down to its children, and GetCheckedObjectsList
 * reads the checked leaves back as name-to-Tag tables. Target settings entered here are written
 * into the SQLServer object given to the constructor, both by InitializeExportToDBVariables and by
 * the database drop-down, which connects and lists databases. Three static flags, shared by every
 * instance of the control, stop the server list from being enumerated again and cache the database
 * list until the server or the login changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Sql;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using TORTEZA.PrinoVex.Recovery.SQLDecryptor.Common;
using TORTEZA.PrinoVex.Recovery.SQLDecryptor.TelsaLin;
using PrinoVex.Gadgets;

namespace TORTEZA.PrinoVex.Recovery.SQLDecryptor
{
    public partial class ExportUserControl : UserControl
    {
        #region Private Members
        /// <summary>
        /// Holds the instance for the SQLServer class
        /// </summary>
        private TORTEZA.PrinoVex.Recovery.SQLDecryptor.TelsaLin.SQLServer m_objSQLServer = null;
        /// <summary>
        /// tree nodes for tree view inside export control
        /// </summary>
        private TreeNode m_objServerNameNd = null;
        private TreeNode m_objServerNd = null;
        /// <summary>
        /// Database node created by AddServerNameNd as the only child of the server node. Every
        /// Populate method adds its category node to it, so AddServerNameNd must run first;
        /// otherwise the Add throws and the empty catch skips the whole populate.
        /// </summary>
        private TreeNode m_objdatabaseNd = null;
        /// <summary>
        /// The stored procedure, trigger, function, view and database trigger category nodes are
        /// created on their first populate and then kept. ClearExportTree detaches and empties them
        /// but leaves these fields set, so the next populate re-adds the same node objects rather
        /// than new ones.
        /// </summary>
        private TreeNode m_objStoredProcedureNd = null;
        private TreeNode m_objTriggersNd = null;
        private TreeNode m_objFunctionsNd = null;
        private TreeNode m_objViewsNd = null;
        private TreeNode m_objDBTriggersNd = null;
        private TreeNode m_objServerTriggersNd = null;
        #endregion
        #region Public Member

        /// <summary>
        /// Flag to Ensure for successful connection.
        /// </summary>
        public bool m_blConnectSuccessfull = false;
        /// <summary>
        /// To have the flag is set to true or false
        /// </summary>
        public static bool m_blServerFlag_Export_Server = true;
        /// <summary>
        /// To have the flag is set to true or false
        /// </summary>
        public static bool m_blServerFlag = true;
        //declearing static veriable to hold the status of Dropdown list Export Target Database 
        public static bool m_isAddedFlag_Export_DB = false;
        /// <summary>
        /// To set AfterCheck flag on or off
        /// </summary>
        private bool m_blCurrentAfterChkEvntOn = false;


        /// <summary>
        /// Holds the instance for the BackgroundWorker class
        /// </summary>
        private System.ComponentModel.BackgroundWorker m_objBackGroundWorker = null;

        #endregion

        //taking instance of picturebox for animation
        public PictureBox pictureBox_Connecting = null;
        /// <summary>
        /// Leaves m_objSQLServer null and hooks only the server combo's DropDown and
        /// SelectedIndexChanged. The constructor that takes a SQLServer also hooks server text,
        /// login mode and credential changes to the cache reset.
        /// </summary>
        public ExportUserControl()
        {
            //Setting default values for the Private Members

            m_objSQLServer = null;
            m_objServerNameNd = null;
            m_objServerNd = null;
            m_objdatabaseNd = null;
            m_objStoredProcedureNd = null;
            m_objTriggersNd = null;
            m_objFunctionsNd = null;
            m_objViewsNd = null;
            m_objDBTriggersNd = null;
            m_objServerTriggersNd = null;

            m_blCurrentAfterChkEvntOn = false;
            m_objBackGroundWorker = null;
            components = null;

            // InitializeComponent creates the combo boxes, so it has to run before any handler is
            // attached to them below.
            InitializeComponent();





            //Loading export panel in SQL Export
            this.comboBox_Server_Names_Export.DropDown += new EventHandler(comboBox_Server_Names_Export_DropDown);

            // Choosing another listed server invalidates the database list cached by the static
            // flag.
            this.comboBox_Server_Names_Export.SelectedIndexChanged += new EventHandler(comboBox_Server_Names_Export_SelectedIndexChanged);
        }

        /// <summary>
        /// Resets the static database-list flag and clears the database selection, so the next
        /// database drop-down connects again and reloads. The items already in the database combo
        /// stay until that drop-down clears them after its cache check. Because the flag is static,
        /// a change in any instance invalidates the list for all of them.
        /// </summary>
        private void comboBox_Server_Names_Export_SelectedIndexChanged(object sender,EventArgs e)
        {
            m_isAddedFlag_Export_DB = false;
            // With the DropDownList style, index -1 leaves the database combo showing no name.
            comboBox_ConnectDatabase_Export.SelectedIndex = -1;
            comboBox_ConnectDatabase_Export.Refresh();
        }

        /// <summary>
        /// Keeps the SQLServer object passed in. This control reads the source server and database
        /// names from it and writes the target connection settings and login modes back into it.
        /// </summary>
        public ExportUserControl(TelsaLin.SQLServer p_objSQLServer)
        {
            //Setting default values for the Private Members.
            this.m_objSQLServer = null;//assigning null to sql server object
            m_objServerNameNd = null;
            m_objServerNd = null;
            m_objdatabaseNd = null;
            m_objStoredProcedureNd = null;
            m_objTriggersNd = null;
            m_objFunctionsNd = null;
            m_objViewsNd = null;
            m_objDBTriggersNd = null;
            m_objServerTriggersNd = null;

            m_blCurrentAfterChkEvntOn = false;
            m_objBackGroundWorker = null;
            components = null;

            InitializeComponent();

            //Loading export panel in SQL Export
            this.comboBox_Server_Names_Export.DropDown += new EventHandler(comboBox_Server_Names_Export_DropDown);

            this.comboBox_Server_Names_Export.SelectedIndexChanged += new EventHandler(comboBox_Server_Names_Export_SelectedIndexChanged);
            // A server name typed by hand, another login mode or other credentials invalidate the
            // cached database list too.
            this.comboBox_Server_Names_Export.TextChanged += new EventHandler(comboBox_Server_Names_Export_SelectedIndexChanged);
            // CheckedChanged fires when the button is checked and again when it is unchecked, so
            // switching the login in either direction resets the cache.
            this.radioButton_ExportSQLServerAuth.CheckedChanged += new EventHandler(comboBox_Server_Names_Export_SelectedIndexChanged);
            this.textBox_ExportUserName.TextChanged += new EventHandler(comboBox_Server_Names_Export_SelectedIndexChanged);
            this.textBox_ExportPassword.TextChanged += new EventHandler(comboBox_Server_Names_Export_SelectedIndexChanged);

            this.m_objSQLServer = p_objSQLServer;
        }
        /// <summary>
        /// Clears the Tree Nodes in the Treeview of Export User Control
        /// </summary>
        public void ClearExportTree()
        {
            // Each node is unchecked before it is detached, so it carries no check state when the
            // next populate re-adds it. Removing the server node also takes its subtree out of the
            // tree view; the later Remove calls then detach each category from the database node.
            // If a node field is still null, the statement that reads it throws and the empty
            // catch ends the clear at that point.
            try
            {
                m_objServerNameNd.Checked = false;
                m_objStoredProcedureNd.Checked = false;
                m_objTriggersNd.Checked = false;
                m_objFunctionsNd.Checked = false;
                m_objViewsNd.Checked = false;
                m_objDBTriggersNd.Checked = false;
                m_objServerNameNd.Nodes.Clear();
                m_objServerNameNd.Remove();
                m_objStoredProcedureNd.Nodes.Clear();
                m_objStoredProcedureNd.Remove();
                m_objTriggersNd.Nodes.Clear();
                m_objTriggersNd.Remove();
                m_objFunctionsNd.Nodes.Clear();
                m_objFunctionsNd.Remove();
                m_objViewsNd.Nodes.Clear();
                m_objViewsNd.Remove();
                m_objDBTriggersNd.Nodes.Clear();
                m_objDBTriggersNd.Remove();
                m_objServerTriggersNd.Nodes.Clear();
                m_objServerTriggersNd.Remove();
                treeView_ExportObjects.Nodes.Clear();

            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Initialize the Controls in Export User control
        /// </summary>
        public void InitializeExportControls()
        {
            // Resets the three radio groups to SQL Server target, Windows authentication and no
            // encryption. It then fills the target fields from the source values held in
            // m_objSQLServer, so the export target starts out equal to the source connection.
            try
            {
                //Default Selections.
                this.radioButton_ExportSQLServer.Checked = true;
                // The radios are set before the text boxes on purpose. When this line changes the
                // selection, the Windows authentication handler runs and clears both credential
                // boxes, so filling the boxes first would lose their values.
                this.radioButton_ExportWindowsAuthentication.Checked = true;
                this.radioButton_WithoutEncryption.Checked = true;

                // With the SQLServer constructor, this text change also raises TextChanged and
                // resets the cached database list.
                this.comboBox_Server_Names_Export.Text = m_objSQLServer.m_strServerName;//assigning the servername to comboBox_Server_Names_Export

                // The inner try logs under the same heading as the outer one, so a failure while
                // copying the credentials keeps the radio choices and the server name set above.
                try
                {
                    // The credentials are copied even though the Windows authentication default
                    // leaves both boxes disabled. They are kept until that handler runs again.
                    this.textBox_ExportUserName.Text = m_objSQLServer.m_strUsrName;
                    this.textBox_ExportPassword.Text = m_objSQLServer.m_strPwd;
                    this.comboBox_ConnectDatabase_Export.Text = m_objSQLServer.m_strDBName;//assigning the database name to comboBox_ConnectDatabase_Export

                }
                catch (Exception expSetControlValues)
                {
                    Decryptor.m_objLogFile.Error("In InitializeExportControls");
                    Decryptor.m_objLogFile.Error(expSetControlValues.Message);
                    Decryptor.m_objLogFile.Error(expSetControlValues.StackTrace);
                }

            }
            catch (Exception expEInitializeExportControls)
            {
                Decryptor.m_objLogFile.Error("In InitializeExportControls");
                Decryptor.m_objLogFile.Error(expEInitializeExportControls.Message);
                Decryptor.m_objLogFile.Error(expEInitializeExportControls.StackTrace);
            }
        }
        /// <summary>
        /// Adds the Server Name in the Tree View.
        /// </summary>
        public void AddServerNameNd()
        {
            // Builds the two top levels: the server node becomes a root of the tree, and the
            // database node becomes its only child. Both are labelled from the source names in
            // m_objSQLServer. Calling this again without ClearExportTree adds a second root pair
            // and points the fields at the new one.
            try
            {
                if (this.m_objServerNameNd != null)
                {
                    this.m_objServerNameNd = null;
                }
                this.m_objServerNameNd = new TreeNode(this.m_objSQLServer.m_strServerName);
                this.m_objdatabaseNd = new TreeNode(this.m_objSQLServer.m_strDBName);

                this.treeView_ExportObjects.Nodes.Add(this.m_objServerNameNd);
                this.m_objServerNameNd.Nodes.Add(this.m_objdatabaseNd);
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Populates the Stored Procedure Node in the Treeview of Export User Control
        /// </summary>
        /// <param name="p_lstSpNames">Hashtable Containes the Name of the Procedure</param>
        public void PopulateStoreProcedures(ref Hashtable p_lstSpNames)
        {
            // Adds the category node under the database node and one child for each hashtable
            // entry. The key becomes the node text and the value's string the Tag; for example,
            // entry {"usp_A", 7} gives a node "usp_A" tagged "7". Hashtable enumeration order
            // isn't defined, so the child order can differ from the order the caller inserted.
            TreeNode objTreeNd = null;
            try
            {
                if (m_objStoredProcedureNd == null)
                {
                    m_objStoredProcedureNd = new TreeNode("Stored Procedures");
                }
                m_objdatabaseNd.Nodes.Add(m_objStoredProcedureNd);

                // Children are appended and never cleared first, so calling this twice without
                // ClearExportTree lists each procedure twice. A non-string key or a null value
                // throws, and the catch stops adding at that entry.
                foreach (DictionaryEntry objDicEnt in p_lstSpNames)
                {
                    objTreeNd = new TreeNode((string)objDicEnt.Key)
                    {
                        Tag = objDicEnt.Value.ToString()
                    };
                    m_objStoredProcedureNd.Nodes.Add(objTreeNd);
                }
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Populating the Triggers node in the Tree view of the Export User Control
        /// </summary>
        /// <param name="p_lstTriNames">List Containes the Trigger Name</param>
        public void PopulateTriggers(ref List<string> p_lstTriNames)
        {
            // Every trigger, function, view and database trigger node gets the Tag "0", while
            // procedure Tags come from the caller's table. GetCheckedObjectsList passes these Tags
            // on unchanged.
            TreeNode objTreeNt = null;
            try
            {
                if (m_objTriggersNd == null)
                {
                    m_objTriggersNd = new TreeNode("Triggers");
                }
                m_objdatabaseNd.Nodes.Add(m_objTriggersNd);

                foreach (String objtri in p_lstTriNames)
                {
                    objTreeNt = new TreeNode(objtri)
                    {
                        Tag = "0"

                    };
                    m_objTriggersNd.Nodes.Add(objTreeNt);
                }
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Populating the Functions node in the TreeView of Export User Control
        /// </summary>
        /// <param name="p_lstFunNames">List of containing the Function Name</param>
        public void PopulateFunctions(ref List<string> p_lstFunNames)
        {
            TreeNode objTreeN = null;
            try
            {
                if (m_objFunctionsNd == null)
                {
                    m_objFunctionsNd = new TreeNode("Functions");
                }
                m_objdatabaseNd.Nodes.Add(m_objFunctionsNd);
                // As with procedures, names are appended in list order and duplicates in the list
                // become separate nodes with the same text.
                foreach (String objfun in p_lstFunNames)
                {
                    objTreeN = new TreeNode(objfun)
                    {
                        Tag = "0"
                    };
                    m_objFunctionsNd.Nodes.Add(objTreeN);
                }
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Populaing the Views Node in the Tree view in the Export user control
        /// </summary>
        /// <param name="p_lstViewNames">List Containes the View Name </param>
        public void PopulateViews(ref List<string> p_lstViewNames)
        {
            TreeNode objTreeViewNode = null;
            try
            {
                if (m_objViewsNd == null)
                {
                    m_objViewsNd = new TreeNode("Views");
                }
                m_objdatabaseNd.Nodes.Add(m_objViewsNd);

                foreach (String sView in p_lstViewNames)
                {
                    objTreeViewNode = new TreeNode(sView)
                    {
                        Tag = "0"
                    };
                    m_objViewsNd.Nodes.Add(objTreeViewNode);
                }
                // Expands every node that exists now. Nodes added by a later populate show under
                // their expanded parent but start collapsed, which is why PopulateDatabaseTrigger
                // expands the tree again.
                treeView_ExportObjects.ExpandAll();
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Populating the DB(Database) Triggers Node in the Tree view in the Export User control
        /// </summary>
        /// <param name="p_lstDBTriNames">List Containes the Trigger Name </param>
        public void PopulateDatabaseTrigger(ref List<string> p_lstDBTriNames)
        {
            TreeNode objDBTriNode = null;
            try
            {
                if (m_objDBTriggersNd == null)
                {

                    m_objDBTriggersNd = new TreeNode("Database Triggers");
                }

             m_objdatabaseNd.Nodes.Add(m_objDBTriggersNd);

                foreach (String sDBTri in p_lstDBTriNames)
                {
                    objDBTriNode = new TreeNode(sDBTri)
                    {
                        Tag = "0"
                    };
                    m_objDBTriggersNd.Nodes.Add(objDBTriNode);
                }
            }
            catch (Exception)
            { }
            // The tree is expanded in its own try block, so the database triggers already added
            // are kept if it fails.
            try
            {
                treeView_ExportObjects.ExpandAll();
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Holds the information about The Destination Path where the Script are saved
        /// </summary>
        /// <param name="objFrmMain"> Ref to FrmMain</param>
        public void setDestinationPath(FrmMain objFrmMain)
        {
            // Sets up the report panel on the main form according to the output mode. For a SQL
            // Server target it hides the help, link-help and path labels and empties the location
            // text. For scripts it shows them, with FrmMain's folder path as both the link text
            // and its tooltip. label_help.Text is cleared first, so SQL Server mode leaves no
            // message behind.
            try
            {
                objFrmMain.m_objReport.label_help.Text = "";
                if (this.radioButton_ExportSQLServer.Checked)
                {
                    objFrmMain.m_objReport.label_help.Visible = false;//label_help visible is false
                    objFrmMain.m_objReport.label_Help_Link.Visible = false;//label_help_link visible is false
                    objFrmMain.m_objReport.label_path.Visible = false;//label_path visible is false
                    objFrmMain.m_objReport.link_label_location.Text = "";//link_label_location text is ""
                }
                // The two radios sit in one group box, so at most one of these branches runs. If
                // neither is checked, only the help text is cleared.
                if (this.radioButton_ExportSQLScripts.Checked)
                {
                    objFrmMain.m_objReport.label_help.Visible = true;//label_help visible is true
                    objFrmMain.m_objReport.link_label_location.Visible = true;//link_label_location visible is true
                    objFrmMain.m_objReport.label_Help_Link.Visible = true;//label_help_link visible is true
                    objFrmMain.m_objReport.label_help.Visible = true;//label_help visible is true
                    objFrmMain.m_objReport.label_path.Visible = true;//label_path visible is true
                    objFrmMain.m_objReport.label_help.Text = "Your scripts have been saved at the below location";

                    objFrmMain.m_objReport.link_label_location.Text = objFrmMain.m_strPrinoVexFolderPath;

                    //adding tooltip for link_label_location
                    ToolTip objTTip_lnklblOpenOnFolderLoc = new ToolTip();
                    objTTip_lnklblOpenOnFolderLoc.SetToolTip(objFrmMain.m_objReport.link_label_location, objFrmMain.m_strPrinoVexFolderPath);
                }

            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Validating the Textbox values in the Export User control
        /// </summary>
        /// <returns>True value is returned after validation of input Textboxes</returns>
        public bool Validate()
        {
            // Checks the server name first. With SQL Server authentication it then checks the user
            // name, password and database; with Windows authentication it checks only the
            // database. It alerts on the first empty value and returns false. It shares its
            // signature with ContainerControl.Validate and so hides rather than overrides it: a
            // call through a base-class reference runs the framework validation instead.
            try
            {
                // Only the exact empty string fails. A name made only of spaces passes here and in
                // the checks below.
                if (this.comboBox_Server_Names_Export.Text == string.Empty)
                {
                    Util.ShowAlert(ConfigurationManager.Title, Messages.SERVER_NAME_MISSING_ALERT);
                    return false;
                }
                if ((radioButton_ExportSQLServerAuth.Checked))
                {
                    if (this.textBox_ExportUserName.Text == string.Empty)
                    {
                        Util.ShowAlert(ConfigurationManager.Title, Messages.USER_NAME_MISSING_ALERT);
                        return false;
                    }
                    if (this.textBox_ExportPassword.Text == string.Empty)
                    {
                        Util.ShowAlert(ConfigurationManager.Title, Messages.PASSWORD_MISSING_ALERT);
                        return false;
                    }
                    if (this.comboBox_ConnectDatabase_Export.Text == string.Empty)
                    {
                        Util.ShowAlert(ConfigurationManager.Title, Messages.DATABASE_NAME_MISSING_ALERT);
                        return false;
                    }
                }
                if (radioButton_ExportWindowsAuthentication.Checked)
                {
                    if (this.comboBox_ConnectDatabase_Export.Text == string.Empty)
                    {
                        Util.ShowAlert(ConfigurationManager.Title, Messages.DATABASE_NAME_MISSING_ALERT);
                        return false;
                    }
                }
            }
            catch (Exception)
            {

            }
            // An exception in the checks is swallowed and reaches this return, so it counts as
            // valid.
            return true;

        }
        /// <summary>
        /// Initializing the Export To DB Values of the SQLServer type for further Execution of Objects
        /// </summary>
        public void InitializeExportToDBVariables()
        {
            // Copies the four target fields before any validation, so they are written even when
            // validation then fails. Validate runs only when the database text is empty; if it
            // fails, the method returns before the export mode and login mode are set, and those
            // keep their earlier values.
            try
            {
                m_objSQLServer.m_strTargetServerName = this.comboBox_Server_Names_Export.Text;
                m_objSQLServer.m_strTargetUsrName = this.textBox_ExportUserName.Text;
                m_objSQLServer.m_strTargetPwd = this.textBox_ExportPassword.Text;
                m_objSQLServer.m_strTargetDBName = this.comboBox_ConnectDatabase_Export.Text;
                if (this.comboBox_ConnectDatabase_Export.Text == string.Empty)
                {
                    if (!this.Validate())
                    {
                        return;
                    }
                }

                // True means the export goes to a server; with scripts selected it is false.
                if (this.radioButton_ExportSQLServer.Checked)
                {
                    m_objSQLServer.m_blExportToDb = true;
                }
                else
                {
                    m_objSQLServer.m_blExportToDb = false;
                }
                // Sets the export login mode, which is separate from m_LoginMode. The radio
                // handlers and the database drop-down change m_LoginMode for the connection they
                // open themselves.
                if (this.radioButton_ExportSQLServerAuth.Checked)
                {
                    m_objSQLServer.m_ExpLoginMode = TelsaLin.SQLServer.m_enumLoginMode.SQLServerAuth;
                }
                else
                {
                    m_objSQLServer.m_ExpLoginMode = TelsaLin.SQLServer.m_enumLoginMode.WindowsAuthentication;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns the TreeView Objects Collection List 
        /// </summary>
        /// <param name="p_hashTblChkedSP">Stored Procedure</param>
        /// <param name="p_hashTblChkedTr">Triggers</param>
        /// <param name="p_hashTblChkedFun">Functions</param>
        /// <param name="p_hashTblChkedViews">Views</param>
        /// <param name="p_hashTblChkedDataBaseTrigger">DataBaseTriggers</param>
        public void GetCheckedObjectsList(out Hashtable p_hashTblChkedSP, out Hashtable p_hashTblChkedTr, out Hashtable p_hashTblChkedFun, out Hashtable p_hashTblChkedViews, out Hashtable p_hashTblChkedDataBaseTrigger, out Hashtable p_hashTblChkedObjs)
        {
            // All six tables are created before any loop, so every out parameter is a non-null
            // table even when a category node is null or a loop throws.
            p_hashTblChkedSP = new Hashtable();         //Stored Procedure
            p_hashTblChkedTr = new Hashtable();         //Triggers
            p_hashTblChkedFun = new Hashtable();        //Functions
            p_hashTblChkedViews = new Hashtable();      // Views
            p_hashTblChkedDataBaseTrigger = new Hashtable();    //DataBaseTriggers
            p_hashTblChkedObjs = new Hashtable();

            // Each category has its own try, so a null or failing category leaves the others
            // intact. Hashtable.Add throws on a repeated name within one category, which ends that
            // category's loop at the repeat. For example, a trigger list {"t1","t1"} with both
            // nodes checked adds "t1" once and reads no later trigger. Only object nodes are read;
            // the check states of category, database and server nodes are ignored.
            try
            {
                foreach (TreeNode objTreeNd in m_objStoredProcedureNd.Nodes)
                {
                    if (objTreeNd.Checked)
                    {
                        p_hashTblChkedSP.Add(objTreeNd.Text, objTreeNd.Tag);
                        // The combined table is keyed by object name across all categories. If a
                        // name is checked in two categories, for example a procedure and a
                        // database trigger both called "X", it holds that name once.
                        p_hashTblChkedObjs[objTreeNd.Text] = objTreeNd.Tag;
                    }
                }
            }
            catch (Exception)
            { }
            try
            {
                foreach (TreeNode objTreeNd in m_objTriggersNd.Nodes)
                {
                    if (objTreeNd.Checked)
                    {
                        p_hashTblChkedTr.Add(objTreeNd.Text, objTreeNd.Tag);
                        p_hashTblChkedObjs[objTreeNd.Text] = objTreeNd.Tag;
                    }
                }
            }
            catch (Exception)
            { }
            try
            {
                foreach (TreeNode objTreeNd in m_objFunctionsNd.Nodes)
                {
                    if (objTreeNd.Checked)
                    {
                        p_hashTblChkedFun.Add(objTreeNd.Text, objTreeNd.Tag);
                        p_hashTblChkedObjs[objTreeNd.Text] = objTreeNd.Tag;
                    }
                }
            }
            catch (Exception)
            { }
            try
            {
                foreach (TreeNode objTreeNd in m_objViewsNd.Nodes)
                {
                    if (objTreeNd.Checked)
                    {
                        p_hashTblChkedViews.Add(objTreeNd.Text, objTreeNd.Tag);
                        p_hashTblChkedObjs[objTreeNd.Text] = objTreeNd.Tag;
                    }
                }
            }
            catch (Exception)
            { }
            try
            {
                foreach (TreeNode objTreeNd in m_objDBTriggersNd.Nodes)
                {
                    if (objTreeNd.Checked)
                    {
                        p_hashTblChkedDataBaseTrigger.Add(objTreeNd.Text, objTreeNd.Tag);
                        p_hashTblChkedObjs[objTreeNd.Text] = objTreeNd.Tag;
                    }
                }
            }
            catch (Exception)
            { }

        }
        /// <summary>
        /// Calls on the CheckedChange events of ExportSQLServerAuth radioButton
        /// Sets the LoginMode as SQLServerAuth
        /// </summary>
        /// <param name="sender">object containing the event data</param>
        /// <param name="e">event handler contains event data</param>
        private void radioButton_ExportSQLServerAuth_CheckedChanged(object sender, EventArgs e)
        {
            // Writes m_LoginMode only when this button becomes checked; unchecking it just
            // disables the boxes. The boxes are enabled only here, because the Windows
            // authentication handler disables them in both of its branches.
            if (radioButton_ExportSQLServerAuth.Checked)
            {
                m_objSQLServer.m_LoginMode = TelsaLin.SQLServer.m_enumLoginMode.SQLServerAuth;
                textBox_ExportUserName.Enabled = true;
                textBox_ExportPassword.Enabled = true;
            }
            else
            {
                textBox_ExportUserName.Enabled = false;
                textBox_ExportPassword.Enabled = false;
            }
        }

        /// <summary>
        /// Calls on the CheckedChange events of ExportSQLScripts radioButton
        /// Sets the LoginMode as WindowsAuthentication and disables the login controls
        /// </summary>        
        /// <param name="sender">object containing the event data</param>
        /// <param name="e">event handler contains event data</param>
        private void radioButton_ExportSQLScripts_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Scripts need no target server, so the server, database and login controls are
                // disabled. If SQL Server authentication was selected, the credentials and both
                // combo texts are also cleared, which with the SQLServer constructor resets the
                // database cache. With Windows authentication the server and database text are
                // kept. Leaving scripts mode enables the controls again, and the credential boxes
                // only for SQL Server authentication.
                if (radioButton_ExportSQLScripts.Checked)
                {
                    // The shared login mode switches to Windows authentication even if the SQL
                    // Server authentication radio stays checked. The else branch below doesn't set
                    // it back.
                    m_objSQLServer.m_LoginMode = TelsaLin.SQLServer.m_enumLoginMode.WindowsAuthentication;

                    comboBox_Server_Names_Export.Enabled = false;
                    comboBox_ConnectDatabase_Export.Enabled = false;

                    if (radioButton_ExportSQLServerAuth.Checked)
                    {
                        textBox_ExportUserName.Enabled = false;
                        textBox_ExportPassword.Enabled = false;
                        textBox_ExportUserName.Text = "";
                        textBox_ExportPassword.Text = "";
                        comboBox_Server_Names_Export.Text = "";
                        comboBox_ConnectDatabase_Export.Text = "";
                    }
                    radioButton_ExportWindowsAuthentication.Enabled = false;
                    radioButton_ExportSQLServerAuth.Enabled = false;
                }

                else
                {
                    comboBox_Server_Names_Export.Enabled = true;
                    if (radioButton_ExportSQLServerAuth.Checked)
                    {
                        textBox_ExportUserName.Enabled = true;
                        textBox_ExportPassword.Enabled = true;
                    }
                    comboBox_ConnectDatabase_Export.Enabled = true;
                    radioButton_ExportWindowsAuthentication.Enabled = true;
                    radioButton_ExportSQLServerAuth.Enabled = true;


                }
            }

            catch (Exception expExportSQLScripts)
            {
                Decryptor.m_objLogFile.Error("In radioButton_ExportSQLScripts_CheckedChanged");
                Decryptor.m_objLogFile.Error(expExportSQLScripts.Message);
                Decryptor.m_objLogFile.Error(expExportSQLScripts.StackTrace);
            }

        }
        /// <summary>
        /// To Check the Treeview checkbox for the Stored procedure
        /// </summary>
        private void CheckStoredProcedures()
        {
            // Only called from the AfterCheck handler while its guard flag is set, so the
            // AfterCheck raised by each child's Checked change returns at once. A null category
            // node makes this a no-op through the catch.
            try
            {
                foreach (TreeNode objTreeNd in m_objStoredProcedureNd.Nodes)
                    objTreeNd.Checked = true;
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// To UnCheck the Treeview checkbox for the Stored procedure
        /// </summary>
        private void UnCheckStoredProcedures()
        {
            try
            {
                foreach (TreeNode objTreeNd in m_objStoredProcedureNd.Nodes)
                {
                    objTreeNd.Checked = false;
                }
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// To Check the Treeview checkbox for the Database
        /// </summary>
        private void CheckUnCheckDatabaseName()
        {
            try
            {
                foreach (TreeNode objTreeNd in m_objdatabaseNd.Nodes)
                    m_objdatabaseNd.Checked = true;
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// To UnCheck the Treeview checkbox for the Database
        /// </summary>
        private void UnCheckDatabaseName()
        {
            try
            {
                foreach (TreeNode objTreeNd in m_objStoredProcedureNd.Nodes)
                {
                    objTreeNd.Checked = false;
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// To Check the Tree view check box for the  Triggers
        /// </summary>
        private void CheckTriggers()
        {
            try
            {
                // Same pattern as the procedure helpers. The unchecking counterpart is
                // UnCheckTriggers; both rely on the caller having set the AfterCheck guard.
                foreach (TreeNode objTreeNd in m_objTriggersNd.Nodes)
                    objTreeNd.Checked = true;
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// To UnCheck the Tree view check box for the  Triggers
        /// </summary>
        private void UnCheckTriggers()
        {
            try
            {
                foreach (TreeNode objTreeNd in m_objTriggersNd.Nodes)
                {
                    objTreeNd.Checked = false;
                }
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// To Check the Tree view check box for the  Functions
        /// </summary>
        private void CheckFunctions()
        {
            try
            {
                foreach (TreeNode objTreeNd in m_objFunctionsNd.Nodes)
                    objTreeNd.Checked = true;
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// To UnCheck the Tree view check box for the  Functions
        /// </summary>
        private void UnCheckFunctions()
        {
            try
            {
                foreach (TreeNode objTreeNd in m_objFunctionsNd.Nodes)
                {
                    objTreeNd.Checked = false;
                }
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// To Check the Tree view check box for the  Views
        /// </summary>
        private void CheckViews()
        {
            try
            {
                // Checks every view node; UnCheckViews below is its counterpart.
                foreach (TreeNode objTreeNd in m_objViewsNd.Nodes)
                    objTreeNd.Checked = true;
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// To Check the Tree view check box for the  Database Triggers
        /// </summary>
        private void checkDatabseTrigger()
        {
            // Database trigger counterpart of CheckViews; UnCheckDataBaseTrigger undoes it. Both
            // do nothing if PopulateDatabaseTrigger never ran.
            try
            {
                foreach (TreeNode objTreeNd in m_objDBTriggersNd.Nodes)
                    objTreeNd.Checked = true;
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// To UnCheck the Tree view check box for the  Views
        /// </summary>
        private void UnCheckViews()
        {
            try
            {
                foreach (TreeNode objTreeNd in m_objViewsNd.Nodes)
                {
                    objTreeNd.Checked = false;
                }
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// To UnCheck the Tree view check box for the  DatabaseTrigger
        /// </summary>
        private void UnCheckDataBaseTrigger()
        {
            try
            {
                foreach (TreeNode objTreeNd in m_objDBTriggersNd.Nodes)
                {
                    objTreeNd.Checked = false;
                }
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Calls on the AfterCheck event of the TreeView control in the treeView_ExportObjects 
        /// </summary>
        /// <param name="sender">object containing the event data</param>
        /// <param name="p_objCheckedArg">TreeViewEventArgs containing the event datas</param>
        private void treeView_ExportObjects_AfterCheck(object sender, TreeViewEventArgs p_objCheckedArg)
        {
            // The guard flag stops re-entry. Every Checked change made inside raises AfterCheck
            // again, and without the guard each nested event would start its own cascade. For
            // example, checking the server node checks the database node, all five category nodes
            // and every object under them, and each of those nested events returns at this test.
            if (!m_blCurrentAfterChkEvntOn)
            {
                m_blCurrentAfterChkEvntOn = true;
                try
                {
                    // The server and database nodes are recognised as the nodes AddServerNameNd
                    // made, as the shared SQLServer object may since point at the export target.
                    // Category nodes are recognised by their fixed labels further down, so a
                    // database whose name equals a label such as "Views" goes through both branches.
                    if (p_objCheckedArg.Node == m_objServerNameNd || p_objCheckedArg.Node == m_objdatabaseNd)
                    {
                        // The new state of the node the user clicked decides which way the cascade
                        // goes.
                        if (p_objCheckedArg.Node.Checked)
                        {
                            m_objdatabaseNd.Checked = true;
                            m_objServerNameNd.Checked = true;
                            m_objStoredProcedureNd.Checked = true;
                            CheckStoredProcedures();
                            m_objTriggersNd.Checked = true;
                            CheckTriggers();
                            m_objFunctionsNd.Checked = true;
                            CheckFunctions();
                            m_objViewsNd.Checked = true;
                            CheckViews();
                            m_objDBTriggersNd.Checked = true;
                            checkDatabseTrigger();
                        }
                        else
                        {
                            m_objStoredProcedureNd.Checked = false;
                            UnCheckStoredProcedures();
                            m_objdatabaseNd.Checked = false;
                            UnCheckDatabaseName();
                            m_objTriggersNd.Checked = false;
                            UnCheckTriggers();
                            m_objFunctionsNd.Checked = false;
                            UnCheckFunctions();
                            m_objViewsNd.Checked = false;
                            UnCheckViews();
                            m_objDBTriggersNd.Checked = false;
                            UnCheckDataBaseTrigger();
                        }
                        m_blCurrentAfterChkEvntOn = false;
                    }
                    // Checking or unchecking a category node applies that state to all its
                    // children. Changes go only downward: checking every child doesn't check the
                    // category, and unchecking a child leaves the category checked.
                    if (p_objCheckedArg.Node.Text == "Stored Procedures")
                    {
                        if (p_objCheckedArg.Node.Checked)
                            CheckStoredProcedures();
                        else
                            UnCheckStoredProcedures();
                    }
                    if (p_objCheckedArg.Node.Text == "Triggers")
                    {
                        if (p_objCheckedArg.Node.Checked)
                            CheckTriggers();
                        else
                            UnCheckTriggers();
                    }
                    if (p_objCheckedArg.Node.Text == "Functions")
                    {
                        if (p_objCheckedArg.Node.Checked)
                            CheckFunctions();
                        else
                            UnCheckFunctions();
                    }
                    if (p_objCheckedArg.Node.Text == "Views")
                    {
                        if (p_objCheckedArg.Node.Checked)
                            CheckViews();
                        else
                            UnCheckViews();
                    }
                    if (p_objCheckedArg.Node.Text == "Database Triggers")
                    {
                        if (p_objCheckedArg.Node.Checked)
                            checkDatabseTrigger();
                        else
                            UnCheckDataBaseTrigger();
                    }
                }
                catch (Exception)
                { }
                // Reset outside the try, so an exception in the middle of a cascade can't leave
                // the guard on and block all later check propagation.
                m_blCurrentAfterChkEvntOn = false;
            }
        }
        /// <summary>
        /// Calls on the CheckedChanged event of the RadioButton_WithoutEncryption radioButton control.
        /// </summary>
        /// <param name="sender">object containing the event data</param>
        /// <param name="e">EventArgs containing the event data</param>
        private void radioButton_WithoutEncryption_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        ///  Calls on the Enter event of the groupBox_OutputMode control.
        /// </summary>
        /// <param name="sender">object containing the event data</param>
        /// <param name="e">EventArgs containing the event data</param>
        private void groupBox_OutputMode_Enter(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Calls on the DropDown event of the Combobox Database Name in the export control
        /// Adds the Database Names to the drop box in the export control
        /// </summary>
        /// <param name="sender">object containing the event data</param>
        /// <param name="e">EventArgs containing the event data</param>
        private void comboBox_ConnectDatabase_Export_DropDown(object sender, EventArgs e)
        {
            // Connects with the target settings and fills the database combo, on the UI thread, so
            // the drop-down waits until the connection and listing finish.
            try
            {
                // This static flag caches the database list across drop-downs and across every
                // instance of this control. It is reset when the server, the login mode or the
                // credentials change, or the server list is re-enumerated.
                if (m_isAddedFlag_Export_DB)
                {
                    return;
                }

                // With Windows authentication the stored user name, password and server are
                // blanked first. The server is set again from the combo just below, so the net
                // effect is empty credentials.
                if (this.radioButton_ExportWindowsAuthentication.Checked)
                {
                    m_objSQLServer.m_LoginMode = TelsaLin.SQLServer.m_enumLoginMode.WindowsAuthentication;
                    m_objSQLServer.m_strUsrName = "";
                    m_objSQLServer.m_strPwd = "";
                    m_objSQLServer.m_strServerName = "";
                }

                // Items are cleared only on a real reload, after the cache check, so a cached list
                // survives repeated drop-downs.
                comboBox_ConnectDatabase_Export.Items.Clear();

                // This overwrites the server name that m_objSQLServer held before, and with SQL
                // Server authentication its user name and password too. Code that reads these
                // fields afterwards sees the export target.
                m_objSQLServer.m_strServerName = comboBox_Server_Names_Export.Text;//set servernam
                if (this.radioButton_ExportSQLServerAuth.Checked)
                {
                    m_objSQLServer.m_LoginMode = TelsaLin.SQLServer.m_enumLoginMode.SQLServerAuth;
                    m_objSQLServer.m_strUsrName = this.textBox_ExportUserName.Text;//set username
                    m_objSQLServer.m_strPwd = this.textBox_ExportPassword.Text;//set password
                }

                // Any earlier worker is disposed. The connection below runs in this handler and
                // doesn't use a worker.
                if (m_objBackGroundWorker != null)
                {
                    m_objBackGroundWorker.Dispose();
                    m_objBackGroundWorker = null;
                }
                // The SQL version is read only after a successful connect.
                if (m_objSQLServer.Connect())
                {
                    m_objSQLServer.GetSQLVersion();
                    this.m_blConnectSuccessfull = true;

                }
                else m_blConnectSuccessfull = false;

                try
                {
                    // On failure an alert is shown and the cache flag stays false, so the next
                    // drop-down tries to connect again.
                    if (!this.m_blConnectSuccessfull)
                    {
                        Util.ShowAlert(ConfigurationManager.Title, Messages.CONNECTION_FAILED_ALERT);
                    }
                    else
                    {
                        List<string> strDBNmsLst = new List<string>();
                        try
                        {
                            // If listing the databases fails, the error is logged and shown, the
                            // names read so far still go to the combo, and the list is marked as
                            // loaded until the server or the login changes.
                            m_objSQLServer.GetDatabaseNames(ref strDBNmsLst);

                        }
                        catch (Exception expGetDatabaseNames)
                        {
                            Decryptor.m_objLogFile.Error("Runtime Error In DropDownExport comboBox_ConnectDatabase_Export_DropDown");
                            Decryptor.m_objLogFile.Error(expGetDatabaseNames.Message);
                            Decryptor.m_objLogFile.Error(expGetDatabaseNames.StackTrace);
                            Util.ShowAlert(ConfigurationManager.Title, expGetDatabaseNames.Message);
                        }
                        PopulateDatabaseCombobox(ref strDBNmsLst);
                        m_isAddedFlag_Export_DB = true;
                    }
                }
                catch (Exception expPopulate)
                {
                    Decryptor.m_objLogFile.Error("Runtime Error In DropDownExport comboBox_ConnectDatabase_Export_DropDown");
                    Decryptor.m_objLogFile.Error(expPopulate.Message);
                    Decryptor.m_objLogFile.Error(expPopulate.StackTrace);
                }

            }
            catch (Exception expDropDown)
            {
                Decryptor.m_objLogFile.Error("Runtime Error In DropDownExport comboBox_ConnectDatabase_Export_DropDown");
                Decryptor.m_objLogFile.Error(expDropDown.Message);
                Decryptor.m_objLogFile.Error(expDropDown.StackTrace);
            }
        }
        /// <summary>
        /// To Validate the Input Controls in the Export User control
        /// 
        /// <see cref="FrmMain"/>
        /// </summary>
        /// <returns></returns>
        public bool ValidateInputsExport()
        {
            // A lighter check than Validate: the server name is always checked, the user name and
            // password only for SQL Server authentication, and the database never. "SQLServerAuth"
            // is recorded in m_strAuthMode before the credential checks, so it is set even when
            // they fail. With Windows authentication the field keeps whatever it held.
            if (this.comboBox_Server_Names_Export.Text == string.Empty)
            {
                Util.ShowAlert(ConfigurationManager.Title, Messages.SERVER_NAME_MISSING_ALERT);
                return false;
            }
            if (this.radioButton_ExportSQLServerAuth.Checked)
            {
                m_objSQLServer.m_strAuthMode = "SQLServerAuth";
                if (this.textBox_ExportUserName.Text == string.Empty)
                {
                    Util.ShowAlert(ConfigurationManager.Title, Messages.USER_NAME_MISSING_ALERT);
                    return false;
                }
                if (this.textBox_ExportPassword.Text == string.Empty)
                {
                    Util.ShowAlert(ConfigurationManager.Title, Messages.PASSWORD_MISSING_ALERT);
                    return false;
                }

            }
            return true;
        }
        /// <summary>
        /// Calls on the DoWork event of the BackGroundWorker object for connection purpose and to get the SQL version
        /// </summary>
        /// <param name="sender">object containing the event data</param>
        /// <param name="e">DoWorkEventArgs containing the event data</param>
        private void m_objBackGroundWorker_Connect_GetSQLVersion(object sender, DoWorkEventArgs e)
        {
            // Performs the same connect-and-version step as the database drop-down, written for a
            // worker thread. It only records success in m_blConnectSuccessfull and leaves the
            // alerts and combo updates to the completion handler.
            if (m_objSQLServer.Connect())
            {
                m_objSQLServer.GetSQLVersion();
                this.m_blConnectSuccessfull = true;

            }
            else
            {
                this.m_blConnectSuccessfull = false;
            }
        }
        /// <summary>
        /// Calls on the RunWorkerCompleted event of the BackGroundWorker object
        /// </summary>
        /// <param name="sender">object containing the event data</param>
        /// <param name="e">RunWorkerCompletedEventArgs containing the event data</param>
        private void m_objBackGroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Lists the databases and fills the combo like the drop-down does. Unlike it, this
            // handler shows no alert when listing fails and doesn't set the cache flag.
            try
            {
                if (!this.m_blConnectSuccessfull)
                {
                    Util.ShowAlert(ConfigurationManager.Title, Messages.CONNECTION_FAILED_ALERT);
                }
                else
                {
                    List<string> strDBNmsLst = new List<string>();
                    try
                    {

                        m_objSQLServer.GetDatabaseNames(ref strDBNmsLst);
                    }
                    catch (Exception expGetDatabaseNames)
                    {
                        Decryptor.m_objLogFile.Error("Runtime Error In DropDownExport m_objBackGroundWorker_RunWorkerCompleted");
                        Decryptor.m_objLogFile.Error(expGetDatabaseNames.Message);
                        Decryptor.m_objLogFile.Error(expGetDatabaseNames.StackTrace);
                    }

                    PopulateDatabaseCombobox(ref strDBNmsLst);

                }
            }
            catch (Exception expRunWorkerCompleted)
            {
                Decryptor.m_objLogFile.Error("DropDownExport m_objBackGroundWorker_RunWorkerCompleted");
                Decryptor.m_objLogFile.Error(expRunWorkerCompleted.Message);
                Decryptor.m_objLogFile.Error(expRunWorkerCompleted.StackTrace);
            }
        }

        /// <summary>
        /// To Populate the Database Combobox with the Database Names
        /// </summary>
        /// <param name="p_strDBNmsLst">ref list containing the Database Name</param>
        private void PopulateDatabaseCombobox(ref List<string> p_strDBNmsLst)
        {
            // Appends each name trimmed, for example " master " as "master". The combo is not
            // cleared here, so callers clear Items first. An empty list adds nothing, and a null
            // list throws and is only logged.
            try
            {

                if (p_strDBNmsLst.Count > 0)
                {
                    foreach (string strDB in p_strDBNmsLst)
                    {
                        comboBox_ConnectDatabase_Export.Items.Add(strDB.Trim());
                    }
                }
            }
            catch (Exception e)
            {
                Decryptor.m_objLogFile.Error("Runtime Error In PopulateDatabaseCombobox");
                Decryptor.m_objLogFile.Error(e.Message);
                Decryptor.m_objLogFile.Error(e.StackTrace);
            }
        }
        /// <summary>
        /// Calls on the TextChanged event of the textBox_ExportServerName
        /// </summary>
        /// <param name="sender">object containing the event data</param>
        /// <param name="e">EventArgs containing the event data</param>
        private void textBox_ExportServerName_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Calls on the Click event of the comboBox_Server_Names_Export
        /// </summary>
        /// <param name="sender">object containing the event data</param>
        /// <param name="e">EventArgs containing the event data</param>
        private void comboBox_Server_Names_Export_Click(object sender, EventArgs e)
        {
            try
            {
                comboBox_Server_Names_Export.UseWaitCursor = true;

                if (m_blServerFlag_Export_Server)   //To Ensure that the Background worker process is not called every time on the Dropdown event
                {
                    m_blServerFlag_Export_Server = false;
                    System.ComponentModel.BackgroundWorker f_objBackGroundWorker = new System.ComponentModel.BackgroundWorker();

                    f_objBackGroundWorker.RunWorkerAsync();
                }


            }
            catch (Exception expClick)
            {
                Decryptor.m_objLogFile.Error("In comboBox_Server_Names_Export_Click");
                Decryptor.m_objLogFile.Error(expClick.Message);
                Decryptor.m_objLogFile.Error(expClick.StackTrace);
            }
        }
        /// <summary>
        /// Calls on the DropDown event of the comboBox_Server_Names_Export.
        /// </summary>
        /// <param name="sender">object containing the event data</param>
        /// <param name="e">EventArgs containing the event data</param>
        private void comboBox_Server_Names_Export_DropDown(object sender, EventArgs e)
        {
            // Both static flags start true. The first drop-down in the process takes the second
            // branch: it enumerates servers and sets both flags false. The next drop-down only
            // sets m_blServerFlag true again. After that neither branch runs while
            // m_blServerFlag_Export_Server stays false, so the list is built once for all
            // instances.
            try
            {
                if (!m_blServerFlag)
                {
                    m_blServerFlag = true;
                    Cursor.Current = Cursors.WaitCursor;
                }
                else if ((m_blServerFlag_Export_Server == true) && (m_blServerFlag == true))

                {

                    m_blServerFlag = false;
                    m_blServerFlag_Export_Server = false;
                    // A new server list also invalidates the cached database list.
                    m_isAddedFlag_Export_DB = false;

                    m_blServerFlag = false;

                    // DoEvents lets pending paint and input messages run before the enumeration,
                    // which blocks this thread until it finishes.
                    Application.DoEvents();
                    Cursor.Current = Cursors.WaitCursor;
                    AddServernamesToComboBox();
                    Cursor.Current = Cursors.Default;
                    comboBox_Server_Names_Export.UseWaitCursor = true;

                    // Clears the database items and selection, because they belong to whichever
                    // server was used before.
                    comboBox_ConnectDatabase_Export.Items.Clear();
                    comboBox_ConnectDatabase_Export.SelectedIndex = -1;
                    comboBox_ConnectDatabase_Export.Refresh();

                    comboBox_Server_Names_Export.UseWaitCursor = false;
                }
            }
            catch (Exception exp_Server_Names_Export_DropDown)
            {
                Decryptor.m_objLogFile.Error("comboBox_Server_Names_Export_DropDown");
                Decryptor.m_objLogFile.Error(exp_Server_Names_Export_DropDown.Message);
                Decryptor.m_objLogFile.Error(exp_Server_Names_Export_DropDown.StackTrace);

            }

        }

        /// <summary>
        ///  Calls on the RunWorkerCompleted event of the BackGroundWorker object
        /// </summary>
        /// <param name="sender">object containing the event data</param>
        /// <param name="e">RunWorkerCompletedEventArgs containing the event data</param>
        void f_objBackGroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Restores the default cursor, going through Invoke when called off the thread that
            // created the control.
            try
            {
                if (InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate { Cursor.Current = Cursors.Default; }));
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                }
                comboBox_Server_Names_Export.UseWaitCursor = false;
            }
            catch (Exception expRunWorkerCompleted)
            {
                Decryptor.m_objLogFile.Error("In f_objBackGroundWorker_RunWorkerCompleted");
                Decryptor.m_objLogFile.Error(expRunWorkerCompleted.Message);
                Decryptor.m_objLogFile.Error(expRunWorkerCompleted.StackTrace);
            }
        }

        private void AddServernamesToComboBox()
        {
            try
            {
                // SqlDataSourceEnumerator returns one row per SQL Server instance that answers,
                // with ServerName and InstanceName columns. It blocks the calling thread while it
                // collects the answers.
                DataTable table = SqlDataSourceEnumerator.Instance.GetDataSources();
                foreach (DataRow dr in table.Rows)
                {
                    // Combo items may only be changed on the thread that owns the control, so rows
                    // are marshalled through Invoke when this runs on another thread.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(delegate
                        {
                            // Only instances on this machine are kept: ServerName is compared with
                            // the host name ignoring case. The entry is built as server,
                            // backslash, instance; a default instance, with an empty
                            // InstanceName, gives the host name alone, such as "PC1".
                            if (dr["ServerName"].ToString().ToUpper().Equals(Dns.GetHostName().ToUpper()))
                                comboBox_Server_Names_Export.Items.Add(dr["ServerName"] + (dr["InstanceName"].ToString() == "" ? "" : "\\" + dr["InstanceName"]));
                        }));
                    }
                    else
                    {
                        if (dr["ServerName"].ToString().ToUpper().Equals(Dns.GetHostName().ToUpper()))
                            comboBox_Server_Names_Export.Items.Add(dr["ServerName"] + (dr["InstanceName"].ToString() == "" ? "" : "\\" + dr["InstanceName"]));
                    }
                    // Cleared inside the loop, so when no instance answers the flag keeps the
                    // value the caller left.
                    m_blServerFlag_Export_Server = false;
                }
                // Clears the database items after the server list changes, again through Invoke
                // when off the owning thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate
                    {
                        comboBox_ConnectDatabase_Export.Items.Clear();
                    }));
                }
                else
                {
                    comboBox_ConnectDatabase_Export.Items.Clear();
                }

                comboBox_Server_Names_Export.UseWaitCursor = false;
            }
            catch (Exception)
            {
                Decryptor.m_objLogFile.Error("In f_objBackGroundWorker_DoWork");
            }
        }
        /// <summary>
        /// Calls on the CheckedChange events of ExportWindowsAuthentication radioButton
        /// clears and disables the user credential textboxes
        /// </summary>
        /// <param name="sender">object containing the event data</param>
        /// <param name="e">EventArgs containing the event data</param>
        private void radioButton_ExportWindowsAuthentication_CheckedChanged(object sender, EventArgs e)
        {
            // Clears the credentials when Windows authentication is chosen. Both branches disable
            // the boxes; enabling them for SQL Server authentication is left to that button's own
            // handler. With the SQLServer constructor, clearing the boxes raises their TextChanged
            // and resets the database cache.
            if (this.radioButton_ExportWindowsAuthentication.Checked)
            {
                this.textBox_ExportUserName.Clear();
                this.textBox_ExportPassword.Clear();
                this.textBox_ExportUserName.Enabled = false;
                this.textBox_ExportPassword.Enabled = false; ;
            }
            else
            {
                this.textBox_ExportUserName.Enabled = false;
                this.textBox_ExportPassword.Enabled = false;
            }
        }
        /// <summary>
        /// For addding the The Server name in the drop box
        /// </summary>
        private void ComboboxEntry_Servername()
        {
            try
            {
                if (m_blServerFlag_Export_Server)
                {
                    BackgroundWorker m_objBackGroundWorker = new BackgroundWorker();
                }
            }
            catch (Exception e)
            {
                Decryptor.m_objLogFile.Error("In ComboboxEntry_Servername");
                Decryptor.m_objLogFile.Error(e.Message);
                Decryptor.m_objLogFile.Error(e.StackTrace);
            }
        }

        private void ExportUserControl_Load(object sender, EventArgs e)
        {
            // Resets the cursor when the control first loads, then runs the server-name entry
            // step.
            try
            {
                Cursor.Current = Cursors.Default;
                ComboboxEntry_Servername();//Adding servername

            }
            catch (Exception)
            {

            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container when one exists, then lets the base class dispose
            // the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportUserControl));
            this.tableLayoutPanel_Export = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel_ExportBody = new System.Windows.Forms.TableLayoutPanel();
            this.panel_ExportControls = new System.Windows.Forms.Panel();
            this.groupBox_OutputMode = new System.Windows.Forms.GroupBox();
            this.radioButton_WithEncryption = new System.Windows.Forms.RadioButton();
            this.radioButton_WithoutEncryption = new System.Windows.Forms.RadioButton();
            this.groupBox_TargetDatabase = new System.Windows.Forms.GroupBox();
            this.comboBox_Server_Names_Export = new System.Windows.Forms.ComboBox();
            this.comboBox_ConnectDatabase_Export = new System.Windows.Forms.ComboBox();
            this.label_ExportDatabaseName = new System.Windows.Forms.Label();
            this.groupBox_ExportUserCredentials = new System.Windows.Forms.GroupBox();
            this.textBox_ExportPassword = new System.Windows.Forms.TextBox();
            this.textBox_ExportUserName = new System.Windows.Forms.TextBox();
            this.label_ExportPassword = new System.Windows.Forms.Label();
            this.label_ExportUserName = new System.Windows.Forms.Label();
            this.radioButton_ExportSQLServerAuth = new System.Windows.Forms.RadioButton();
            this.radioButton_ExportWindowsAuthentication = new System.Windows.Forms.RadioButton();
            this.label_ExportLoginMode = new System.Windows.Forms.Label();
            this.label_ExportServerName = new System.Windows.Forms.Label();
            this.groupBox_ExportToAs = new System.Windows.Forms.GroupBox();
            this.radioButton_ExportSQLScripts = new System.Windows.Forms.RadioButton();
            this.radioButton_ExportSQLServer = new System.Windows.Forms.RadioButton();
            this.groupBox_ExportObjects = new System.Windows.Forms.GroupBox();
            this.treeView_ExportObjects = new System.Windows.Forms.TreeView();
            this.panel_ExportPlaceHolderTop = new System.Windows.Forms.Panel();
            this.label_Title = new System.Windows.Forms.Label();
            this.tableLayoutPanel_Export.SuspendLayout();
            this.tableLayoutPanel_ExportBody.SuspendLayout();
            this.panel_ExportControls.SuspendLayout();
            this.groupBox_OutputMode.SuspendLayout();
            this.groupBox_TargetDatabase.SuspendLayout();
            this.groupBox_ExportUserCredentials.SuspendLayout();
            this.groupBox_ExportToAs.SuspendLayout();
            this.groupBox_ExportObjects.SuspendLayout();
            this.panel_ExportPlaceHolderTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_Export
            // 
            this.tableLayoutPanel_Export.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel_Export.ColumnCount = 2;
            this.tableLayoutPanel_Export.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.2449F));
            this.tableLayoutPanel_Export.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 87.7551F));
            this.tableLayoutPanel_Export.Controls.Add(this.tableLayoutPanel_ExportBody, 1, 0);
            this.tableLayoutPanel_Export.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Export.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Export.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_Export.Name = "tableLayoutPanel_Export";
            this.tableLayoutPanel_Export.RowCount = 1;
            this.tableLayoutPanel_Export.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_Export.Size = new System.Drawing.Size(915, 423);
            this.tableLayoutPanel_Export.TabIndex = 0;
            // 
            // tableLayoutPanel_ExportBody
            // 
            this.tableLayoutPanel_ExportBody.ColumnCount = 1;
            this.tableLayoutPanel_ExportBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_ExportBody.Controls.Add(this.panel_ExportControls, 0, 1);
            this.tableLayoutPanel_ExportBody.Controls.Add(this.panel_ExportPlaceHolderTop, 0, 0);
            this.tableLayoutPanel_ExportBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_ExportBody.Location = new System.Drawing.Point(112, 0);
            this.tableLayoutPanel_ExportBody.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_ExportBody.Name = "tableLayoutPanel_ExportBody";
            this.tableLayoutPanel_ExportBody.RowCount = 2;
            this.tableLayoutPanel_ExportBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.64021F));
            this.tableLayoutPanel_ExportBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 88.35979F));
            this.tableLayoutPanel_ExportBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_ExportBody.Size = new System.Drawing.Size(803, 423);
            this.tableLayoutPanel_ExportBody.TabIndex = 0;
            // 
            // panel_ExportControls
            // 
            this.panel_ExportControls.Controls.Add(this.groupBox_OutputMode);
            this.panel_ExportControls.Controls.Add(this.groupBox_TargetDatabase);
            this.panel_ExportControls.Controls.Add(this.groupBox_ExportToAs);
            this.panel_ExportControls.Controls.Add(this.groupBox_ExportObjects);
            this.panel_ExportControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ExportControls.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_ExportControls.Location = new System.Drawing.Point(0, 49);
            this.panel_ExportControls.Margin = new System.Windows.Forms.Padding(0);
            this.panel_ExportControls.Name = "panel_ExportControls";
            this.panel_ExportControls.Size = new System.Drawing.Size(803, 374);
            this.panel_ExportControls.TabIndex = 0;
            // 
            // groupBox_OutputMode
            // 
            this.groupBox_OutputMode.Controls.Add(this.radioButton_WithEncryption);
            this.groupBox_OutputMode.Controls.Add(this.radioButton_WithoutEncryption);
            this.groupBox_OutputMode.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_OutputMode.Location = new System.Drawing.Point(264, 54);
            this.groupBox_OutputMode.Name = "groupBox_OutputMode";
            this.groupBox_OutputMode.Size = new System.Drawing.Size(406, 43);
            this.groupBox_OutputMode.TabIndex = 2;
            this.groupBox_OutputMode.TabStop = false;
            this.groupBox_OutputMode.Text = "Output Mode";
            this.groupBox_OutputMode.Enter += new System.EventHandler(this.groupBox_OutputMode_Enter);
            // 
            // radioButton_WithEncryption
            // 
            this.radioButton_WithEncryption.AutoSize = true;
            this.radioButton_WithEncryption.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_WithEncryption.Location = new System.Drawing.Point(157, 17);
            this.radioButton_WithEncryption.Name = "radioButton_WithEncryption";
            this.radioButton_WithEncryption.Size = new System.Drawing.Size(131, 20);
            this.radioButton_WithEncryption.TabIndex = 1;
            this.radioButton_WithEncryption.Text = "With Encryption";
            this.radioButton_WithEncryption.UseVisualStyleBackColor = true;
            // 
            // radioButton_WithoutEncryption
            // 
            this.radioButton_WithoutEncryption.AutoSize = true;
            this.radioButton_WithoutEncryption.Checked = true;
            this.radioButton_WithoutEncryption.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_WithoutEncryption.Location = new System.Drawing.Point(7, 17);
            this.radioButton_WithoutEncryption.Name = "radioButton_WithoutEncryption";
            this.radioButton_WithoutEncryption.Size = new System.Drawing.Size(153, 20);
            this.radioButton_WithoutEncryption.TabIndex = 0;
            this.radioButton_WithoutEncryption.TabStop = true;
            this.radioButton_WithoutEncryption.Text = "Without Encryption";
            this.radioButton_WithoutEncryption.UseVisualStyleBackColor = true;
            this.radioButton_WithoutEncryption.CheckedChanged += new System.EventHandler(this.radioButton_WithoutEncryption_CheckedChanged);
            // 
            // groupBox_TargetDatabase
            // 
            this.groupBox_TargetDatabase.Controls.Add(this.comboBox_Server_Names_Export);
            this.groupBox_TargetDatabase.Controls.Add(this.comboBox_ConnectDatabase_Export);
            this.groupBox_TargetDatabase.Controls.Add(this.label_ExportDatabaseName);
            this.groupBox_TargetDatabase.Controls.Add(this.groupBox_ExportUserCredentials);
            this.groupBox_TargetDatabase.Controls.Add(this.radioButton_ExportSQLServerAuth);
            this.groupBox_TargetDatabase.Controls.Add(this.radioButton_ExportWindowsAuthentication);
            this.groupBox_TargetDatabase.Controls.Add(this.label_ExportLoginMode);
            this.groupBox_TargetDatabase.Controls.Add(this.label_ExportServerName);
            this.groupBox_TargetDatabase.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_TargetDatabase.Location = new System.Drawing.Point(264, 107);
            this.groupBox_TargetDatabase.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.groupBox_TargetDatabase.Name = "groupBox_TargetDatabase";
            this.groupBox_TargetDatabase.Size = new System.Drawing.Size(406, 223);
            this.groupBox_TargetDatabase.TabIndex = 0;
            this.groupBox_TargetDatabase.TabStop = false;
            this.groupBox_TargetDatabase.Text = "Target Database";
            // 
            // comboBox_Server_Names_Export
            // 
            this.comboBox_Server_Names_Export.DropDownHeight = 50;
            this.comboBox_Server_Names_Export.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Server_Names_Export.FormattingEnabled = true;
            this.comboBox_Server_Names_Export.IntegralHeight = false;
            this.comboBox_Server_Names_Export.Location = new System.Drawing.Point(146, 18);
            this.comboBox_Server_Names_Export.Name = "comboBox_Server_Names_Export";
            this.comboBox_Server_Names_Export.Size = new System.Drawing.Size(241, 24);
            this.comboBox_Server_Names_Export.TabIndex = 7;
            // 
            // comboBox_ConnectDatabase_Export
            // 
            this.comboBox_ConnectDatabase_Export.DropDownHeight = 100;
            this.comboBox_ConnectDatabase_Export.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ConnectDatabase_Export.DropDownWidth = 394;
            this.comboBox_ConnectDatabase_Export.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_ConnectDatabase_Export.IntegralHeight = false;
            this.comboBox_ConnectDatabase_Export.Location = new System.Drawing.Point(148, 193);
            this.comboBox_ConnectDatabase_Export.Name = "comboBox_ConnectDatabase_Export";
            this.comboBox_ConnectDatabase_Export.Size = new System.Drawing.Size(241, 24);
            this.comboBox_ConnectDatabase_Export.TabIndex = 8;
            this.comboBox_ConnectDatabase_Export.DropDown += new System.EventHandler(this.comboBox_ConnectDatabase_Export_DropDown);
            // 
            // label_ExportDatabaseName
            // 
            this.label_ExportDatabaseName.AutoSize = true;
            this.label_ExportDatabaseName.Location = new System.Drawing.Point(2, 193);
            this.label_ExportDatabaseName.Name = "label_ExportDatabaseName";
            this.label_ExportDatabaseName.Size = new System.Drawing.Size(132, 16);
            this.label_ExportDatabaseName.TabIndex = 2;
            this.label_ExportDatabaseName.Text = "Database Name :";
            // 
            // groupBox_ExportUserCredentials
            // 
            this.groupBox_ExportUserCredentials.Controls.Add(this.textBox_ExportPassword);
            this.groupBox_ExportUserCredentials.Controls.Add(this.textBox_ExportUserName);
            this.groupBox_ExportUserCredentials.Controls.Add(this.label_ExportPassword);
            this.groupBox_ExportUserCredentials.Controls.Add(this.label_ExportUserName);
            this.groupBox_ExportUserCredentials.Location = new System.Drawing.Point(13, 97);
            this.groupBox_ExportUserCredentials.Name = "groupBox_ExportUserCredentials";
            this.groupBox_ExportUserCredentials.Size = new System.Drawing.Size(382, 87);
            this.groupBox_ExportUserCredentials.TabIndex = 5;
            this.groupBox_ExportUserCredentials.TabStop = false;
            this.groupBox_ExportUserCredentials.Text = "User Credentials";
            // 
            // textBox_ExportPassword
            // 
            this.textBox_ExportPassword.Enabled = false;
            this.textBox_ExportPassword.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ExportPassword.Location = new System.Drawing.Point(133, 59);
            this.textBox_ExportPassword.Name = "textBox_ExportPassword";
            this.textBox_ExportPassword.Size = new System.Drawing.Size(243, 23);
            this.textBox_ExportPassword.TabIndex = 7;
            this.textBox_ExportPassword.UseSystemPasswordChar = true;
            // 
            // textBox_ExportUserName
            // 
            this.textBox_ExportUserName.Enabled = false;
            this.textBox_ExportUserName.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ExportUserName.Location = new System.Drawing.Point(133, 29);
            this.textBox_ExportUserName.Name = "textBox_ExportUserName";
            this.textBox_ExportUserName.Size = new System.Drawing.Size(243, 23);
            this.textBox_ExportUserName.TabIndex = 6;
            // 
            // label_ExportPassword
            // 
            this.label_ExportPassword.AutoSize = true;
            this.label_ExportPassword.Location = new System.Drawing.Point(33, 62);
            this.label_ExportPassword.Name = "label_ExportPassword";
            this.label_ExportPassword.Size = new System.Drawing.Size(87, 16);
            this.label_ExportPassword.TabIndex = 1;
            this.label_ExportPassword.Text = "Password :";
            // 
            // label_ExportUserName
            // 
            this.label_ExportUserName.AutoSize = true;
            this.label_ExportUserName.Location = new System.Drawing.Point(23, 32);
            this.label_ExportUserName.Name = "label_ExportUserName";
            this.label_ExportUserName.Size = new System.Drawing.Size(96, 16);
            this.label_ExportUserName.TabIndex = 0;
            this.label_ExportUserName.Text = "User Name :";
            // 
            // radioButton_ExportSQLServerAuth
            // 
            this.radioButton_ExportSQLServerAuth.AutoSize = true;
            this.radioButton_ExportSQLServerAuth.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_ExportSQLServerAuth.Location = new System.Drawing.Point(146, 75);
            this.radioButton_ExportSQLServerAuth.Name = "radioButton_ExportSQLServerAuth";
            this.radioButton_ExportSQLServerAuth.Size = new System.Drawing.Size(202, 20);
            this.radioButton_ExportSQLServerAuth.TabIndex = 4;
            this.radioButton_ExportSQLServerAuth.Text = "SQL Server Authentication";
            this.radioButton_ExportSQLServerAuth.UseVisualStyleBackColor = true;
            this.radioButton_ExportSQLServerAuth.CheckedChanged += new System.EventHandler(this.radioButton_ExportSQLServerAuth_CheckedChanged);
            // 
            // radioButton_ExportWindowsAuthentication
            // 
            this.radioButton_ExportWindowsAuthentication.AutoSize = true;
            this.radioButton_ExportWindowsAuthentication.Checked = true;
            this.radioButton_ExportWindowsAuthentication.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_ExportWindowsAuthentication.Location = new System.Drawing.Point(146, 53);
            this.radioButton_ExportWindowsAuthentication.Name = "radioButton_ExportWindowsAuthentication";
            this.radioButton_ExportWindowsAuthentication.Size = new System.Drawing.Size(186, 20);
            this.radioButton_ExportWindowsAuthentication.TabIndex = 2;
            this.radioButton_ExportWindowsAuthentication.TabStop = true;
            this.radioButton_ExportWindowsAuthentication.Text = "Windows Authentication";
            this.radioButton_ExportWindowsAuthentication.UseVisualStyleBackColor = true;
            this.radioButton_ExportWindowsAuthentication.CheckedChanged += new System.EventHandler(this.radioButton_ExportWindowsAuthentication_CheckedChanged);
            // 
            // label_ExportLoginMode
            // 
            this.label_ExportLoginMode.AutoSize = true;
            this.label_ExportLoginMode.Location = new System.Drawing.Point(33, 55);
            this.label_ExportLoginMode.Name = "label_ExportLoginMode";
            this.label_ExportLoginMode.Size = new System.Drawing.Size(99, 16);
            this.label_ExportLoginMode.TabIndex = 1;
            this.label_ExportLoginMode.Text = "Login Mode :";
            // 
            // label_ExportServerName
            // 
            this.label_ExportServerName.AutoSize = true;
            this.label_ExportServerName.Location = new System.Drawing.Point(21, 26);
            this.label_ExportServerName.Name = "label_ExportServerName";
            this.label_ExportServerName.Size = new System.Drawing.Size(111, 16);
            this.label_ExportServerName.TabIndex = 0;
            this.label_ExportServerName.Text = "Server Name :";
            // 
            // groupBox_ExportToAs
            // 
            this.groupBox_ExportToAs.Controls.Add(this.radioButton_ExportSQLScripts);
            this.groupBox_ExportToAs.Controls.Add(this.radioButton_ExportSQLServer);
            this.groupBox_ExportToAs.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_ExportToAs.Location = new System.Drawing.Point(264, 0);
            this.groupBox_ExportToAs.Name = "groupBox_ExportToAs";
            this.groupBox_ExportToAs.Size = new System.Drawing.Size(406, 48);
            this.groupBox_ExportToAs.TabIndex = 1;
            this.groupBox_ExportToAs.TabStop = false;
            this.groupBox_ExportToAs.Text = "Export To/As";
            // 
            // radioButton_ExportSQLScripts
            // 
            this.radioButton_ExportSQLScripts.AutoSize = true;
            this.radioButton_ExportSQLScripts.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_ExportSQLScripts.Location = new System.Drawing.Point(148, 19);
            this.radioButton_ExportSQLScripts.Name = "radioButton_ExportSQLScripts";
            this.radioButton_ExportSQLScripts.Size = new System.Drawing.Size(259, 20);
            this.radioButton_ExportSQLScripts.TabIndex = 1;
            this.radioButton_ExportSQLScripts.Text = "SQL Server Compatible SQL Scripts";
            this.radioButton_ExportSQLScripts.UseVisualStyleBackColor = true;
            this.radioButton_ExportSQLScripts.CheckedChanged += new System.EventHandler(this.radioButton_ExportSQLScripts_CheckedChanged);
            // 
            // radioButton_ExportSQLServer
            // 
            this.radioButton_ExportSQLServer.AutoSize = true;
            this.radioButton_ExportSQLServer.Checked = true;
            this.radioButton_ExportSQLServer.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_ExportSQLServer.Location = new System.Drawing.Point(7, 19);
            this.radioButton_ExportSQLServer.Name = "radioButton_ExportSQLServer";
            this.radioButton_ExportSQLServer.Size = new System.Drawing.Size(100, 20);
            this.radioButton_ExportSQLServer.TabIndex = 0;
            this.radioButton_ExportSQLServer.TabStop = true;
            this.radioButton_ExportSQLServer.Text = "SQL Server";
            this.radioButton_ExportSQLServer.UseVisualStyleBackColor = true;
            // 
            // groupBox_ExportObjects
            // 
            this.groupBox_ExportObjects.Controls.Add(this.treeView_ExportObjects);
            this.groupBox_ExportObjects.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_ExportObjects.Location = new System.Drawing.Point(9, 0);
            this.groupBox_ExportObjects.Name = "groupBox_ExportObjects";
            this.groupBox_ExportObjects.Size = new System.Drawing.Size(249, 333);
            this.groupBox_ExportObjects.TabIndex = 0;
            this.groupBox_ExportObjects.TabStop = false;
            // 
            // treeView_ExportObjects
            // 
            this.treeView_ExportObjects.CheckBoxes = true;
            this.treeView_ExportObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_ExportObjects.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeView_ExportObjects.Location = new System.Drawing.Point(3, 17);
            this.treeView_ExportObjects.Margin = new System.Windows.Forms.Padding(0);
            this.treeView_ExportObjects.Name = "treeView_ExportObjects";
            this.treeView_ExportObjects.Size = new System.Drawing.Size(243, 313);
            this.treeView_ExportObjects.TabIndex = 0;
            this.treeView_ExportObjects.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView_ExportObjects_AfterCheck);
            // 
            // panel_ExportPlaceHolderTop
            // 
            this.panel_ExportPlaceHolderTop.Controls.Add(this.label_Title);
            this.panel_ExportPlaceHolderTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ExportPlaceHolderTop.Location = new System.Drawing.Point(0, 0);
            this.panel_ExportPlaceHolderTop.Margin = new System.Windows.Forms.Padding(0);
            this.panel_ExportPlaceHolderTop.Name = "panel_ExportPlaceHolderTop";
            this.panel_ExportPlaceHolderTop.Size = new System.Drawing.Size(803, 49);
            this.panel_ExportPlaceHolderTop.TabIndex = 1;
            // 
            // label_Title
            // 
            this.label_Title.AutoSize = true;
            this.label_Title.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Title.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label_Title.Location = new System.Drawing.Point(9, 20);
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new System.Drawing.Size(284, 23);
            this.label_Title.TabIndex = 0;
            this.label_Title.Text = "EXPORT DECRYPTED SCRIPT";
            // 
            // ExportUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.tableLayoutPanel_Export);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ExportUserControl";
            this.Size = new System.Drawing.Size(915, 423);
            this.Load += new System.EventHandler(this.ExportUserControl_Load);
            this.tableLayoutPanel_Export.ResumeLayout(false);
            this.tableLayoutPanel_ExportBody.ResumeLayout(false);
            this.panel_ExportControls.ResumeLayout(false);
            this.groupBox_OutputMode.ResumeLayout(false);
            this.groupBox_OutputMode.PerformLayout();
            this.groupBox_TargetDatabase.ResumeLayout(false);
            this.groupBox_TargetDatabase.PerformLayout();
            this.groupBox_ExportUserCredentials.ResumeLayout(false);
            this.groupBox_ExportUserCredentials.PerformLayout();
            this.groupBox_ExportToAs.ResumeLayout(false);
            this.groupBox_ExportToAs.PerformLayout();
            this.groupBox_ExportObjects.ResumeLayout(false);
            this.panel_ExportPlaceHolderTop.ResumeLayout(false);
            this.panel_ExportPlaceHolderTop.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Controls
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel_Export;
        private TableLayoutPanel tableLayoutPanel_ExportBody;
        private Panel panel_ExportControls;
        private GroupBox groupBox_ExportObjects;
        private GroupBox groupBox_ExportToAs;
        private GroupBox groupBox_TargetDatabase;
        /// <summary>
        /// Public so the host can read the output target; setDestinationPath and
        /// InitializeExportToDBVariables both test it.
        /// </summary>
        public RadioButton radioButton_ExportSQLScripts;
        public RadioButton radioButton_ExportSQLServer;
        private Label label_ExportLoginMode;
        private Label label_ExportServerName;
        /// <summary>
        /// Both login radios sit directly in groupBox_TargetDatabase, so checking one unchecks the
        /// other and raises CheckedChanged on both.
        /// </summary>
        private RadioButton radioButton_ExportWindowsAuthentication;
        private RadioButton radioButton_ExportSQLServerAuth;
        private GroupBox groupBox_ExportUserCredentials;
        private Label label_ExportDatabaseName;
        private Label label_ExportPassword;
        private Label label_ExportUserName;
        /// <summary>
        /// Masks input with UseSystemPasswordChar. Like the user name box, it starts disabled and
        /// is enabled only for SQL Server authentication.
        /// </summary>
        private TextBox textBox_ExportPassword;
        private TextBox textBox_ExportUserName;
        /// <summary>
        /// Shows checkboxes, and its AfterCheck event drives the check cascade through the category
        /// and object nodes.
        /// </summary>
        private TreeView treeView_ExportObjects;
        public TreeView treeView_PreviewObjects;
        private GroupBox groupBox_OutputMode;
        /// <summary>
        /// Public encryption choice for the host to read; InitializeExportControls resets the group
        /// to no encryption.
        /// </summary>
        public RadioButton radioButton_WithEncryption;
        public RadioButton radioButton_WithoutEncryption;

        private Panel panel_ExportPlaceHolderTop;
        private Label label_Title;
        /// <summary>
        /// Editable combo, so a hand-typed server name is accepted. With the SQLServer constructor,
        /// its TextChanged also resets the database cache.
        /// </summary>
        private ComboBox comboBox_Server_Names_Export;
        /// <summary>
        /// DropDownList style, so only a listed database can be picked. Its DropDown event runs the
        /// connect-and-list handler.
        /// </summary>
        public ComboBox comboBox_ConnectDatabase_Export;

        #endregion
    }
}
