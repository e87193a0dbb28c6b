/*
 * A WinForms control collects a SQL Server name, a login mode and credentials, then connects
 * through a shared SQLServer object to list that server's databases. The first drop-down of the
 * server box enumerates instances on the network, and it does so once per process because the flag
 * that controls it is static. Each drop-down of the database box validates the inputs, copies them
 * into m_objSQLServer and starts a BackgroundWorker that connects and reads the version. That
 * worker's completion handler then reads the database names and fills the database box.
 * InitializeSQLDecryptorVariables copies the final choices into m_objSQLServer for the code that
 * uses it afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Configuration;
using TORTEZA.PrinoVex.Recovery.SQLDecryptor.Common;
using TORTEZA.PrinoVex.Recovery.SQLDecryptor.TelsaLin;
using PrinoVex.Gadgets;
using System.Net;
using log4net;
using System.Windows.Forms;
using System.Data.Sql;

namespace TORTEZA.PrinoVex.Recovery.SQLDecryptor
{
	/// <summary>
	/// UserControl display to connect to the server
	/// </summary>
	public class ConnectUserControl : UserControl
	{
        #region VARIABLES_DECLARATION
        /// <summary>
        /// Flag whether the server names are still to be fetched
        /// </summary>
        public static Boolean m_blServerFlag = true;

        /// <summary>
        /// Object of the log4net for sqldecryptor
        /// </summary>
        public static ILog m_objLogFile = log4net.LogManager.GetLogger("SQL Decryptor Reader");

        /// <summary>
        /// Object of the SQLServer
        /// </summary>
        private SQLServer m_objSQLServer = null;

        /// <summary>
        /// Object of the background worker
        /// </summary>
        private System.ComponentModel.BackgroundWorker m_objBackGroundWorker = null;

        /// <summary>
        /// Flag whether connection successfull or not
        /// </summary>
        public Boolean m_blConnectSuccessfull = false;
        #endregion

        #region EVENT_HANDLERS

        /// <summary>
        /// Event  for the background worker on runworkercompleted
        /// </summary>
        /// <param name="sender">object which has sent the user request</param>
        /// <param name="e">event handler of the background worker</param>
        private void f_objBackGroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Puts the cursor back to the default. Cursor.Current must be set on the control's
            // thread, so a call from any other thread goes through Invoke.
            try
            {
                // InvokeRequired is true when the caller is not on the thread that created the
                // control.
                if (InvokeRequired)
                {
                    Invoke(
                        new MethodInvoker(
                            delegate
                            {
                                Cursor.Current = Cursors.Default;
                            }));
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                    // Each failure writes three log entries: a fixed text, the exception message
                    // and the stack trace.
                    m_objLogFile.Error(" \n Cannot fetch SQL Server Names");
                    m_objLogFile.Error(ex.Message);
                    m_objLogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Fills the server list with the SQL Server instances found on the network
        /// </summary>
        /// <param name="sender">object which has sent the user request</param>
        /// <param name="e">event arguments of the background worker</param>
        private void f_objBackGroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // comboBox_Server_Names_main_List_DropDown calls this method directly on the UI
            // thread, not through a BackgroundWorker. Adding items here is therefore on the
            // control's own thread, and the UI waits until enumeration returns.
            try
            {
				// The returned table has one row per instance that answered, with the ServerName
				// and InstanceName columns read below.
				DataTable objAvailableSQLServers = SqlDataSourceEnumerator.Instance.GetDataSources();

				foreach (DataRow objAvailableSQLServerRow in objAvailableSQLServers.Rows)
				{
					// The host-name comparison is case-insensitive through ToUpper. Both branches
					// add the same text, so local and remote instances appear in the same form.
					if(objAvailableSQLServerRow["ServerName"].ToString().ToUpper().Equals(Dns.GetHostName().ToUpper()))
					{
						// Each entry is "ServerName\InstanceName". For example, "HOST" and
						// "SQLEXPRESS" give "HOST\SQLEXPRESS"; a default instance, with no
						// instance name, gives "HOST".
						comboBox_Server_Names_main_List.Items.Add(objAvailableSQLServerRow["ServerName"] + (objAvailableSQLServerRow["InstanceName"].ToString() == "" ? "" : "\\" + objAvailableSQLServerRow["InstanceName"]));
					}
					else
					{
						// A remote instance is formatted exactly as in the branch above.
						comboBox_Server_Names_main_List.Items.Add(objAvailableSQLServerRow["ServerName"] + (objAvailableSQLServerRow["InstanceName"].ToString() == "" ? "" : "\\" + objAvailableSQLServerRow["InstanceName"]));
					}
				}
            }
            catch (Exception ex)
            {
                    // An exception stops the loop, and any names already added stay in the list.
                    m_objLogFile.Error(" \n Cannot fetch SQL Server Names");
                    m_objLogFile.Error(ex.Message);
                    m_objLogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Handles the SQLServerauthentication checked changed events.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radioButton_SQLServerAuthentication_CheckedChanged(object sender, EventArgs e)
        {
                // Only a checked SQL Server button enables the credential boxes.
                if (radioButton_SQLServerAuthentication.Checked)
                {
                    textBox_ConnectUserName.Enabled = true;
                    textBox_ConnectPassword.Enabled = true;
                }
                else
                {
                    // The boxes are cleared before they are disabled, so text typed for SQL
                    // authentication is dropped when the user leaves that mode.
                    textBox_ConnectUserName.Clear();
                    textBox_ConnectPassword.Clear();
                    textBox_ConnectUserName.Enabled = false;
                    textBox_ConnectPassword.Enabled = false;
                }
        }    

        /// <summary>
        /// Dropdowns the event handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void comboBox_ConnectDatabaseName_DropDown(object sender, EventArgs e)
        {
            // Every opening of the database list starts a new connection attempt. Any exception in
            // this handler is swallowed and nothing is shown.
            try
            {
                // A drop-down while the previous worker still connects leaves that worker to
                // finish and fill the list.
                if (m_objBackGroundWorker != null && m_objBackGroundWorker.IsBusy)
                    return;

                //If the combobox is clicked.Clear all the fields.
                if (radioButton_WindowsAuthentication.Checked)
                {
                    // In Windows mode the stored user name and password are set to empty, so
                    // credentials from an earlier SQL-mode attempt are not sent.
                    radioButton_SQLServerAuthentication.Checked = false;
                    m_objSQLServer.m_LoginMode = SQLServer.m_enumLoginMode.Windows;
                    m_objSQLServer.m_strAuthMode = "WindowsAuth";
                    textBox_ConnectUserName.Clear();
                    textBox_ConnectPassword.Clear();
                    m_objSQLServer.m_strUsrName = "";
                    m_objSQLServer.m_strPwd = "";
                }

                // The list is emptied before validation, so a failed check leaves the box empty
                // rather than showing databases from an earlier server.
                comboBox_ConnectDatabaseName.Items.Clear();

                // With DropDownList style the text follows the selection, and setting it to empty
                // drops any shown choice.
                if (comboBox_ConnectDatabaseName.Text != string.Empty)
                    comboBox_ConnectDatabaseName.Text = string.Empty;


                // ValidateInputs shows its own alert, and returning here starts no worker.
                if (!ValidateInputs())
                    return;

                // The server box allows typing, so a name that enumeration did not find is
                // accepted too.
                m_objSQLServer.m_strServerName = this.comboBox_Server_Names_main_List.Text;

                if (radioButton_SQLServerAuthentication.Checked)
                {
                    // The SQL branch is the only place in this handler that sends user name and
                    // password to the server object.
                    m_objSQLServer.m_LoginMode = SQLServer.m_enumLoginMode.SQL;
                    m_objSQLServer.m_strUsrName = textBox_ConnectUserName.Text;
                    m_objSQLServer.m_strPwd = textBox_ConnectPassword.Text;
                }

                // Each drop-down after the previous worker finished starts a new connection
                // attempt. That worker is disposed first, so only one is referenced at a time.
                if (m_objBackGroundWorker != null)   //If the object is not null ,then dispose it.
                {
                    // The completed worker is disposed before its field is replaced.
                    m_objBackGroundWorker.Dispose();
                    m_objBackGroundWorker = null;
                }

                // Both handlers are attached before RunWorkerAsync, so the completion cannot be
                // missed. DoWork runs on a pool thread, and RunWorkerCompleted comes back to the
                // UI thread because the worker is started from it.
                m_objBackGroundWorker = new BackgroundWorker();
                m_objBackGroundWorker.DoWork += new DoWorkEventHandler(m_objBackGroundWorker_Connect_GetSQLVersion);
                m_objBackGroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_objBackGroundWorker_RunWorkerCompleted);
                m_objBackGroundWorker.RunWorkerAsync();


                // m_objBackGroundWorker_RunWorkerCompleted hides this indicator again on success
                // and on failure.
                pictureBox_Connecting.Visible = true;

            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// Initializes the SQLDecryptor variables.
        /// </summary>
        public void InitializeSQLDecryptorVariables()
        {
            // Public, for callers that need m_objSQLServer filled from the current controls. Any
            // exception is swallowed.
            try
            {
                m_objSQLServer.m_strServerName = this.comboBox_Server_Names_main_List.Text;

                if (ConfigurationManager.m_intArgCount > 1)
                    m_objSQLServer.m_strDBName = comboBox_ConnectDatabaseName.Text;

                // In Windows mode only the login mode is set. m_strUsrName and m_strPwd keep
                // whatever was stored before, while the database drop-down handler empties them.
                if (radioButton_SQLServerAuthentication.Checked)
                {
                    m_objSQLServer.m_LoginMode = SQLServer.m_enumLoginMode.SQL;
                    m_objSQLServer.m_strUsrName = this.textBox_ConnectUserName.Text;
                    m_objSQLServer.m_strPwd = this.textBox_ConnectPassword.Text;
                }
                else
                    m_objSQLServer.m_LoginMode = SQLServer.m_enumLoginMode.Windows;

                // This line runs in every case, so m_strDBName ends up holding the database box
                // text whether or not the earlier branch ran.
                m_objSQLServer.m_strDBName = this.comboBox_ConnectDatabaseName.Text;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Validates the inputs.
        /// </summary>
        /// <returns></returns>
        public Boolean ValidateInputs()
        {
            // The checks run in order (server, user name, password), and only the first missing
            // value is alerted. An exception inside them falls through to return true.
            try
            {
                // Only an empty string is rejected; a name made only of spaces passes.
                if (this.comboBox_Server_Names_main_List.Text == string.Empty)
                {
                    Util.ShowAlert(ConfigurationManager.Title,Messages.SERVER_NAME_MISSING_ALERT);
                    return false;
                }

                if (this.radioButton_SQLServerAuthentication.Checked)
                {
                    // The auth mode is stored before the field checks, so it stays set even when
                    // validation returns false.
                    m_objSQLServer.m_strAuthMode = "SQLServerAuth";
                    if (textBox_ConnectUserName.Text == string.Empty)
                    {
                        Util.ShowAlert(ConfigurationManager.Title, Messages.USER_NAME_MISSING_ALERT);
                        return false;
                    }
                    else if (textBox_ConnectPassword.Text == string.Empty)
                    {
                        Util.ShowAlert(ConfigurationManager.Title, Messages.PASSWORD_MISSING_ALERT);
                        return false;
                    }
                }

            }
            catch (Exception)
            {
                // Nothing is done here; control continues to the final return true.
                ;   //path to ignore exceptions.
            }

            return true;
        }

        /// <summary>
        /// Populates the database combobox.
        /// </summary>
        /// <param name="p_strDBNmsLst">The p_Server Instances LST.</param>
        private void PopulateDatabaseCombobox(ref List<string> p_strDBNmsLst)
        {
            // Replaces the database list with the trimmed names in their given order; for example
            // " master " becomes "master". Duplicates are added as they are, and an empty list
            // leaves the box empty.
            try
            {
                this.comboBox_ConnectDatabaseName.Items.Clear();
                if (p_strDBNmsLst.Count > 0)
                {
                    foreach (String strDBName in p_strDBNmsLst)
                    {
                        this.comboBox_ConnectDatabaseName.Items.Add(strDBName.Trim());
                    }
                }
            }
            catch (Exception)
            {
                //path for ignoring exceptions.
            }
        }

        /// <summary>
        /// Gets the SQL Version.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="BackgroundWorker"/> instance containing the event data.</param>
        private void m_objBackGroundWorker_Connect_GetSQLVersion(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. The result goes into m_blConnectSuccessfull, which the
            // completion handler reads once this method has returned.
            try
            {
                if (m_objSQLServer.Connect())
                {
                    // Success is recorded only after GetSQLVersion returns, so an exception there
                    // after a good Connect also counts as failure.
                    m_objSQLServer.GetSQLVersion();
                    m_blConnectSuccessfull = true;
                }
                else
                    m_blConnectSuccessfull = false;
            }
            catch (Exception)
            {
                m_blConnectSuccessfull = false;
            }
        }

        /// <summary>
        /// Background worker completed event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RunWorkerCompletedEventArgs"/> instance containing the event data.</param>
        private void m_objBackGroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread. The database names are also read here, so the UI waits for
            // that query.
            try
            {
                // The indicator is hidden first, so it disappears whatever the outcome.
                pictureBox_Connecting.Visible = false;
                if (!m_blConnectSuccessfull)
                    Util.ShowAlert(ConfigurationManager.Title, Messages.CONNECTION_FAILED_ALERT);
                else
                {   //If connection is successfull.
                    // A new list for each attempt keeps names from an earlier server out.
                    List<string> strDBNmsLst = new List<string>();
                    try
                    {
                        // A failure while reading names is shown to the user. The names read so
                        // far still go to PopulateDatabaseCombobox.
                        m_objSQLServer.GetDatabaseNames(ref strDBNmsLst);
                    }
                    catch (Exception ex)
                    {
                        // The exception text is shown as it is in the alert.
                        Util.ShowAlert(ConfigurationManager.Title, ex.Message);
                    }
                    PopulateDatabaseCombobox(ref strDBNmsLst);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Constructor for the connect control
        /// </summary>
        public ConnectUserControl()
        {
            // Used when no SQLServer is given. m_objSQLServer stays null, and every handler that
            // touches it catches the resulting exception.
            InitializeComponent();
        }

        /// <summary>
        /// constructor for the connect control
        /// </summary>
        /// <param name="p_objSQLServer">takes the object of the SQLServer to connect to</param>
        public ConnectUserControl(SQLServer p_objSQLServer)
        {
            InitializeComponent();

            // The caller's object is shared. The control writes the settings into it and calls
            // Connect on it, so the caller sees the same values afterwards.
            m_objSQLServer = p_objSQLServer;
        }

        /// <summary>
        /// Comboboxes the server_ names_main_ list drop down.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void comboBox_Server_Names_main_List_DropDown(object sender, EventArgs e)
        {
            // m_blServerFlag is static, so network enumeration runs once per process, across all
            // instances of this control.
            try
            {
                this.comboBox_Server_Names_main_List.Visible = true;
                if (m_blServerFlag)
                {
                    // The flag is cleared before enumeration, so a failed or empty enumeration is
                    // not tried again; the info icon tells the user to type the name.
                    m_blServerFlag = false;
                    // Handles pending messages, such as painting the opened list, before the
                    // blocking enumeration starts.
                    Application.DoEvents();
                    Cursor.Current = Cursors.WaitCursor;
                    // Both arguments passed here are ignored by the called method.
                    f_objBackGroundWorker_DoWork(sender, new DoWorkEventArgs(e));
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" \n Cannot fetch SQL Server Names");
                m_objLogFile.Error(ex.Message);
                m_objLogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Radioes the button_ windows authentication_ checked changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radioButton_WindowsAuthentication_CheckedChanged(object sender, EventArgs e)
        {
            // Both branches disable the credential boxes; only
            // radioButton_SQLServerAuthentication_CheckedChanged enables them.
            if (radioButton_WindowsAuthentication.Checked)
            {
                textBox_ConnectUserName.Clear();
                textBox_ConnectPassword.Clear();
                // When this changes the SQL button, it raises that button's CheckedChanged, whose
                // unchecked branch clears and disables the boxes.
                radioButton_SQLServerAuthentication.Checked = false;
                textBox_ConnectUserName.Enabled = false;
                textBox_ConnectPassword.Enabled = false;
            }
            else
            {
                textBox_ConnectUserName.Enabled = false;
                textBox_ConnectPassword.Enabled = false;
            }
        }

        /// <summary>
        /// Pictures the box_ information.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void pictureBox_Information(object sender, EventArgs e)
        {
			// Click handler for pictureBox1; it shows a fixed hint about typing the instance name
			// by hand.
			Util.ShowAlert(ConfigurationManager.Title, "If application is not able to find SQL Server Instance Name automatically in the list, please enter it manually.");
        }

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only the designer's components container is released here.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectUserControl));
            this.tableLayoutPanel_Connect = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel_ConnectBody = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox_Connect = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_AllignControls = new System.Windows.Forms.TableLayoutPanel();
            this.panel_ConnectControls = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label_SupportedVersions = new System.Windows.Forms.Label();
            this.comboBox_Server_Names_main_List = new System.Windows.Forms.ComboBox();
            this.pictureBox_Connecting = new System.Windows.Forms.PictureBox();
            this.comboBox_ConnectDatabaseName = new System.Windows.Forms.ComboBox();
            this.label_DataBaseName = new System.Windows.Forms.Label();
            this.groupBox_ConnectUserCredentials = new System.Windows.Forms.GroupBox();
            this.textBox_ConnectPassword = new System.Windows.Forms.TextBox();
            this.lbl_ConnectPassword = new System.Windows.Forms.Label();
            this.textBox_ConnectUserName = new System.Windows.Forms.TextBox();
            this.lbl_ConnectUserName = new System.Windows.Forms.Label();
            this.radioButton_SQLServerAuthentication = new System.Windows.Forms.RadioButton();
            this.radioButton_WindowsAuthentication = new System.Windows.Forms.RadioButton();
            this.label_ConnectLoginMode = new System.Windows.Forms.Label();
            this.label_ConnectServerName = new System.Windows.Forms.Label();
            this.panel_AlignControlsPlaceHolderLeft = new System.Windows.Forms.Panel();
            this.panel_ConnectPlaceHolderTop = new System.Windows.Forms.Panel();
            this.label_Title = new System.Windows.Forms.Label();
            this.panel_ConnectPlaceHolderLeft = new System.Windows.Forms.Panel();
            this.panel_ConnectPlaceHolderRight = new System.Windows.Forms.Panel();
            this.tableLayoutPanel_Connect.SuspendLayout();
            this.tableLayoutPanel_ConnectBody.SuspendLayout();
            this.groupBox_Connect.SuspendLayout();
            this.tableLayoutPanel_AllignControls.SuspendLayout();
            this.panel_ConnectControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Connecting)).BeginInit();
            this.groupBox_ConnectUserCredentials.SuspendLayout();
            this.panel_ConnectPlaceHolderTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_Connect
            // 
            this.tableLayoutPanel_Connect.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel_Connect.ColumnCount = 3;
            this.tableLayoutPanel_Connect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.33333F));
            this.tableLayoutPanel_Connect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 88.66666F));
            this.tableLayoutPanel_Connect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            this.tableLayoutPanel_Connect.Controls.Add(this.tableLayoutPanel_ConnectBody, 1, 0);
            this.tableLayoutPanel_Connect.Controls.Add(this.panel_ConnectPlaceHolderLeft, 0, 0);
            this.tableLayoutPanel_Connect.Controls.Add(this.panel_ConnectPlaceHolderRight, 2, 0);
            this.tableLayoutPanel_Connect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Connect.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Connect.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_Connect.Name = "tableLayoutPanel_Connect";
            this.tableLayoutPanel_Connect.RowCount = 1;
            this.tableLayoutPanel_Connect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_Connect.Size = new System.Drawing.Size(784, 423);
            this.tableLayoutPanel_Connect.TabIndex = 0;
            // 
            // tableLayoutPanel_ConnectBody
            // 
            this.tableLayoutPanel_ConnectBody.ColumnCount = 1;
            this.tableLayoutPanel_ConnectBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_ConnectBody.Controls.Add(this.groupBox_Connect, 0, 1);
            this.tableLayoutPanel_ConnectBody.Controls.Add(this.panel_ConnectPlaceHolderTop, 0, 0);
            this.tableLayoutPanel_ConnectBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_ConnectBody.Location = new System.Drawing.Point(87, 0);
            this.tableLayoutPanel_ConnectBody.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_ConnectBody.Name = "tableLayoutPanel_ConnectBody";
            this.tableLayoutPanel_ConnectBody.RowCount = 2;
            this.tableLayoutPanel_ConnectBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.71429F));
            this.tableLayoutPanel_ConnectBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 89.28571F));
            this.tableLayoutPanel_ConnectBody.Size = new System.Drawing.Size(687, 423);
            this.tableLayoutPanel_ConnectBody.TabIndex = 0;
            // 
            // groupBox_Connect
            // 
            this.groupBox_Connect.Controls.Add(this.tableLayoutPanel_AllignControls);
            this.groupBox_Connect.Location = new System.Drawing.Point(15, 45);
            this.groupBox_Connect.Margin = new System.Windows.Forms.Padding(15, 0, 10, 18);
            this.groupBox_Connect.Name = "groupBox_Connect";
            this.groupBox_Connect.Size = new System.Drawing.Size(662, 337);
            this.groupBox_Connect.TabIndex = 0;
            this.groupBox_Connect.TabStop = false;
            // 
            // tableLayoutPanel_AllignControls
            // 
            this.tableLayoutPanel_AllignControls.ColumnCount = 2;
            this.tableLayoutPanel_AllignControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.411765F));
            this.tableLayoutPanel_AllignControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 90.58823F));
            this.tableLayoutPanel_AllignControls.Controls.Add(this.panel_ConnectControls, 1, 0);
            this.tableLayoutPanel_AllignControls.Controls.Add(this.panel_AlignControlsPlaceHolderLeft, 0, 0);
            this.tableLayoutPanel_AllignControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_AllignControls.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel_AllignControls.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_AllignControls.Name = "tableLayoutPanel_AllignControls";
            this.tableLayoutPanel_AllignControls.RowCount = 1;
            this.tableLayoutPanel_AllignControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_AllignControls.Size = new System.Drawing.Size(656, 317);
            this.tableLayoutPanel_AllignControls.TabIndex = 0;
            // 
            // panel_ConnectControls
            // 
            this.panel_ConnectControls.Controls.Add(this.pictureBox1);
            this.panel_ConnectControls.Controls.Add(this.label_SupportedVersions);
            this.panel_ConnectControls.Controls.Add(this.comboBox_Server_Names_main_List);
            this.panel_ConnectControls.Controls.Add(this.pictureBox_Connecting);
            this.panel_ConnectControls.Controls.Add(this.comboBox_ConnectDatabaseName);
            this.panel_ConnectControls.Controls.Add(this.label_DataBaseName);
            this.panel_ConnectControls.Controls.Add(this.groupBox_ConnectUserCredentials);
            this.panel_ConnectControls.Controls.Add(this.radioButton_SQLServerAuthentication);
            this.panel_ConnectControls.Controls.Add(this.radioButton_WindowsAuthentication);
            this.panel_ConnectControls.Controls.Add(this.label_ConnectLoginMode);
            this.panel_ConnectControls.Controls.Add(this.label_ConnectServerName);
            this.panel_ConnectControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ConnectControls.Location = new System.Drawing.Point(61, 0);
            this.panel_ConnectControls.Margin = new System.Windows.Forms.Padding(0);
            this.panel_ConnectControls.Name = "panel_ConnectControls";
            this.panel_ConnectControls.Size = new System.Drawing.Size(595, 317);
            this.panel_ConnectControls.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.InitialImage")));
            this.pictureBox1.Location = new System.Drawing.Point(542, 32);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(26, 20);
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox_Information);
            // 
            // label_SupportedVersions
            // 
            this.label_SupportedVersions.AutoSize = true;
            this.label_SupportedVersions.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SupportedVersions.ForeColor = System.Drawing.Color.Blue;
            this.label_SupportedVersions.Location = new System.Drawing.Point(219, 53);
            this.label_SupportedVersions.Name = "label_SupportedVersions";
            this.label_SupportedVersions.Size = new System.Drawing.Size(226, 13);
            this.label_SupportedVersions.TabIndex = 14;
            this.label_SupportedVersions.Text = "(Supports upto SQL Server 2022.)";
            // 
            // comboBox_Server_Names_main_List
            // 
            this.comboBox_Server_Names_main_List.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBox_Server_Names_main_List.DropDownHeight = 50;
            this.comboBox_Server_Names_main_List.FormattingEnabled = true;
            this.comboBox_Server_Names_main_List.IntegralHeight = false;
            this.comboBox_Server_Names_main_List.ItemHeight = 13;
            this.comboBox_Server_Names_main_List.Location = new System.Drawing.Point(142, 29);
            this.comboBox_Server_Names_main_List.Name = "comboBox_Server_Names_main_List";
            this.comboBox_Server_Names_main_List.Size = new System.Drawing.Size(395, 21);
            this.comboBox_Server_Names_main_List.TabIndex = 13;
            this.comboBox_Server_Names_main_List.DropDown += new System.EventHandler(this.comboBox_Server_Names_main_List_DropDown);
            // 
            // pictureBox_Connecting
            // 
            this.pictureBox_Connecting.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_Connecting.Image")));
            this.pictureBox_Connecting.Location = new System.Drawing.Point(540, 291);
            this.pictureBox_Connecting.Name = "pictureBox_Connecting";
            this.pictureBox_Connecting.Size = new System.Drawing.Size(20, 20);
            this.pictureBox_Connecting.TabIndex = 8;
            this.pictureBox_Connecting.TabStop = false;
            // 
            // comboBox_ConnectDatabaseName
            // 
            this.comboBox_ConnectDatabaseName.DropDownHeight = 100;
            this.comboBox_ConnectDatabaseName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ConnectDatabaseName.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_ConnectDatabaseName.IntegralHeight = false;
            this.comboBox_ConnectDatabaseName.ItemHeight = 16;
            this.comboBox_ConnectDatabaseName.Location = new System.Drawing.Point(140, 288);
            this.comboBox_ConnectDatabaseName.Name = "comboBox_ConnectDatabaseName";
            this.comboBox_ConnectDatabaseName.Size = new System.Drawing.Size(394, 24);
            this.comboBox_ConnectDatabaseName.TabIndex = 7;
            this.comboBox_ConnectDatabaseName.DropDown += new System.EventHandler(this.comboBox_ConnectDatabaseName_DropDown);
            // 
            // label_DataBaseName
            // 
            this.label_DataBaseName.AutoSize = true;
            this.label_DataBaseName.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_DataBaseName.Location = new System.Drawing.Point(-4, 291);
            this.label_DataBaseName.Name = "label_DataBaseName";
            this.label_DataBaseName.Size = new System.Drawing.Size(132, 16);
            this.label_DataBaseName.TabIndex = 6;
            this.label_DataBaseName.Text = "Database Name :";
            // 
            // groupBox_ConnectUserCredentials
            // 
            this.groupBox_ConnectUserCredentials.Controls.Add(this.textBox_ConnectPassword);
            this.groupBox_ConnectUserCredentials.Controls.Add(this.lbl_ConnectPassword);
            this.groupBox_ConnectUserCredentials.Controls.Add(this.textBox_ConnectUserName);
            this.groupBox_ConnectUserCredentials.Controls.Add(this.lbl_ConnectUserName);
            this.groupBox_ConnectUserCredentials.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_ConnectUserCredentials.Location = new System.Drawing.Point(4, 124);
            this.groupBox_ConnectUserCredentials.Name = "groupBox_ConnectUserCredentials";
            this.groupBox_ConnectUserCredentials.Size = new System.Drawing.Size(563, 136);
            this.groupBox_ConnectUserCredentials.TabIndex = 5;
            this.groupBox_ConnectUserCredentials.TabStop = false;
            this.groupBox_ConnectUserCredentials.Text = "User Credentials";
            // 
            // textBox_ConnectPassword
            // 
            this.textBox_ConnectPassword.Enabled = false;
            this.textBox_ConnectPassword.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ConnectPassword.Location = new System.Drawing.Point(136, 89);
            this.textBox_ConnectPassword.Name = "textBox_ConnectPassword";
            this.textBox_ConnectPassword.Size = new System.Drawing.Size(394, 23);
            this.textBox_ConnectPassword.TabIndex = 3;
            this.textBox_ConnectPassword.UseSystemPasswordChar = true;
            // 
            // lbl_ConnectPassword
            // 
            this.lbl_ConnectPassword.AutoSize = true;
            this.lbl_ConnectPassword.Location = new System.Drawing.Point(34, 92);
            this.lbl_ConnectPassword.Name = "lbl_ConnectPassword";
            this.lbl_ConnectPassword.Size = new System.Drawing.Size(87, 16);
            this.lbl_ConnectPassword.TabIndex = 2;
            this.lbl_ConnectPassword.Text = "Password :";
            // 
            // textBox_ConnectUserName
            // 
            this.textBox_ConnectUserName.Enabled = false;
            this.textBox_ConnectUserName.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ConnectUserName.Location = new System.Drawing.Point(137, 37);
            this.textBox_ConnectUserName.Name = "textBox_ConnectUserName";
            this.textBox_ConnectUserName.Size = new System.Drawing.Size(394, 23);
            this.textBox_ConnectUserName.TabIndex = 1;
            // 
            // lbl_ConnectUserName
            // 
            this.lbl_ConnectUserName.AutoSize = true;
            this.lbl_ConnectUserName.Location = new System.Drawing.Point(26, 40);
            this.lbl_ConnectUserName.Name = "lbl_ConnectUserName";
            this.lbl_ConnectUserName.Size = new System.Drawing.Size(96, 16);
            this.lbl_ConnectUserName.TabIndex = 0;
            this.lbl_ConnectUserName.Text = "User Name :";
            // 
            // radioButton_SQLServerAuthentication
            // 
            this.radioButton_SQLServerAuthentication.AutoSize = true;
            this.radioButton_SQLServerAuthentication.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_SQLServerAuthentication.Location = new System.Drawing.Point(328, 76);
            this.radioButton_SQLServerAuthentication.Name = "radioButton_SQLServerAuthentication";
            this.radioButton_SQLServerAuthentication.Size = new System.Drawing.Size(202, 20);
            this.radioButton_SQLServerAuthentication.TabIndex = 4;
            this.radioButton_SQLServerAuthentication.Text = "SQL Server Authentication";
            this.radioButton_SQLServerAuthentication.UseVisualStyleBackColor = true;
            this.radioButton_SQLServerAuthentication.CheckedChanged += new System.EventHandler(this.radioButton_SQLServerAuthentication_CheckedChanged);
            // 
            // radioButton_WindowsAuthentication
            // 
            this.radioButton_WindowsAuthentication.AutoSize = true;
            this.radioButton_WindowsAuthentication.Checked = true;
            this.radioButton_WindowsAuthentication.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_WindowsAuthentication.Location = new System.Drawing.Point(140, 76);
            this.radioButton_WindowsAuthentication.Name = "radioButton_WindowsAuthentication";
            this.radioButton_WindowsAuthentication.Size = new System.Drawing.Size(186, 20);
            this.radioButton_WindowsAuthentication.TabIndex = 3;
            this.radioButton_WindowsAuthentication.TabStop = true;
            this.radioButton_WindowsAuthentication.Text = "Windows Authentication";
            this.radioButton_WindowsAuthentication.UseVisualStyleBackColor = true;
            this.radioButton_WindowsAuthentication.CheckedChanged += new System.EventHandler(this.radioButton_WindowsAuthentication_CheckedChanged);
            // 
            // label_ConnectLoginMode
            // 
            this.label_ConnectLoginMode.AutoSize = true;
            this.label_ConnectLoginMode.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ConnectLoginMode.Location = new System.Drawing.Point(25, 76);
            this.label_ConnectLoginMode.Name = "label_ConnectLoginMode";
            this.label_ConnectLoginMode.Size = new System.Drawing.Size(99, 16);
            this.label_ConnectLoginMode.TabIndex = 2;
            this.label_ConnectLoginMode.Text = "Login Mode :";
            // 
            // label_ConnectServerName
            // 
            this.label_ConnectServerName.AutoSize = true;
            this.label_ConnectServerName.BackColor = System.Drawing.Color.Transparent;
            this.label_ConnectServerName.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ConnectServerName.Location = new System.Drawing.Point(20, 28);
            this.label_ConnectServerName.Name = "label_ConnectServerName";
            this.label_ConnectServerName.Size = new System.Drawing.Size(111, 16);
            this.label_ConnectServerName.TabIndex = 0;
            this.label_ConnectServerName.Text = "Server Name :";
            // 
            // panel_AlignControlsPlaceHolderLeft
            // 
            this.panel_AlignControlsPlaceHolderLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_AlignControlsPlaceHolderLeft.Location = new System.Drawing.Point(0, 0);
            this.panel_AlignControlsPlaceHolderLeft.Margin = new System.Windows.Forms.Padding(0);
            this.panel_AlignControlsPlaceHolderLeft.Name = "panel_AlignControlsPlaceHolderLeft";
            this.panel_AlignControlsPlaceHolderLeft.Size = new System.Drawing.Size(61, 317);
            this.panel_AlignControlsPlaceHolderLeft.TabIndex = 0;
            // 
            // panel_ConnectPlaceHolderTop
            // 
            this.panel_ConnectPlaceHolderTop.Controls.Add(this.label_Title);
            this.panel_ConnectPlaceHolderTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ConnectPlaceHolderTop.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_ConnectPlaceHolderTop.Location = new System.Drawing.Point(0, 0);
            this.panel_ConnectPlaceHolderTop.Margin = new System.Windows.Forms.Padding(0);
            this.panel_ConnectPlaceHolderTop.Name = "panel_ConnectPlaceHolderTop";
            this.panel_ConnectPlaceHolderTop.Size = new System.Drawing.Size(687, 45);
            this.panel_ConnectPlaceHolderTop.TabIndex = 0;
            // 
            // label_Title
            // 
            this.label_Title.AutoSize = true;
            this.label_Title.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Title.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label_Title.Location = new System.Drawing.Point(15, 20);
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new System.Drawing.Size(266, 23);
            this.label_Title.TabIndex = 0;
            this.label_Title.Text = "CONNECT TO SQL SERVER";
            // 
            // panel_ConnectPlaceHolderLeft
            // 
            this.panel_ConnectPlaceHolderLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ConnectPlaceHolderLeft.Location = new System.Drawing.Point(0, 0);
            this.panel_ConnectPlaceHolderLeft.Margin = new System.Windows.Forms.Padding(0);
            this.panel_ConnectPlaceHolderLeft.Name = "panel_ConnectPlaceHolderLeft";
            this.panel_ConnectPlaceHolderLeft.Size = new System.Drawing.Size(87, 423);
            this.panel_ConnectPlaceHolderLeft.TabIndex = 0;
            // 
            // panel_ConnectPlaceHolderRight
            // 
            this.panel_ConnectPlaceHolderRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ConnectPlaceHolderRight.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_ConnectPlaceHolderRight.Location = new System.Drawing.Point(774, 0);
            this.panel_ConnectPlaceHolderRight.Margin = new System.Windows.Forms.Padding(0);
            this.panel_ConnectPlaceHolderRight.Name = "panel_ConnectPlaceHolderRight";
            this.panel_ConnectPlaceHolderRight.Size = new System.Drawing.Size(10, 423);
            this.panel_ConnectPlaceHolderRight.TabIndex = 1;
            // 
            // ConnectUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.tableLayoutPanel_Connect);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ConnectUserControl";
            this.Size = new System.Drawing.Size(784, 423);
            this.tableLayoutPanel_Connect.ResumeLayout(false);
            this.tableLayoutPanel_ConnectBody.ResumeLayout(false);
            this.groupBox_Connect.ResumeLayout(false);
            this.tableLayoutPanel_AllignControls.ResumeLayout(false);
            this.panel_ConnectControls.ResumeLayout(false);
            this.panel_ConnectControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Connecting)).EndInit();
            this.groupBox_ConnectUserCredentials.ResumeLayout(false);
            this.groupBox_ConnectUserCredentials.PerformLayout();
            this.panel_ConnectPlaceHolderTop.ResumeLayout(false);
            this.panel_ConnectPlaceHolderTop.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private TableLayoutPanel tableLayoutPanel_Connect;
        private Panel panel_ConnectPlaceHolderLeft;
        private TableLayoutPanel tableLayoutPanel_ConnectBody;
        private Panel panel_ConnectPlaceHolderTop;
        private Panel panel_ConnectPlaceHolderRight;
        private GroupBox groupBox_Connect;
        private TableLayoutPanel tableLayoutPanel_AllignControls;
        private Panel panel_ConnectControls;
        private Panel panel_AlignControlsPlaceHolderLeft;
        private Label label_ConnectServerName;
        /// <summary>
        /// The radio buttons, credential boxes, database box and indicator are public, so the
        /// containing form can read or set them directly.
        /// </summary>
        public RadioButton radioButton_WindowsAuthentication;
        private Label label_ConnectLoginMode;
        public RadioButton radioButton_SQLServerAuthentication;
        private GroupBox groupBox_ConnectUserCredentials;
        private Label lbl_ConnectUserName;
        public TextBox textBox_ConnectPassword;
        private Label lbl_ConnectPassword;
        public TextBox textBox_ConnectUserName;
        private Label label_DataBaseName;
        public ComboBox comboBox_ConnectDatabaseName;
        public PictureBox pictureBox_Connecting;
        private Label label_Title;
        /// <summary>
        /// The server box is private; its text leaves the control only through
        /// m_objSQLServer.m_strServerName.
        /// </summary>
        private ComboBox comboBox_Server_Names_main_List;
        private Label label_SupportedVersions;
        /// <summary>
        /// The information icon whose Click runs pictureBox_Information.
        /// </summary>
        private PictureBox pictureBox1;
    }
}
