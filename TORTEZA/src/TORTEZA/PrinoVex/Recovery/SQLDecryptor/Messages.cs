namespace TORTEZA.PrinoVex.Recovery.SQLDecryptor.Common
{
    /// <summary>
    /// Alerts shown on the Connect and Export screens.
    /// </summary>
    public static class Messages
    {
        public const string SERVER_NAME_MISSING_ALERT = "Please enter the SQL Server name.";
        public const string USER_NAME_MISSING_ALERT = "Please enter the user name.";
        public const string PASSWORD_MISSING_ALERT = "Please enter the password.";
        public const string DATABASE_NAME_MISSING_ALERT = "Please select a database.";
        public const string CONNECTION_FAILED_ALERT = "Cannot connect to SQL Server. Please check the server name and the login details.";
    }
}
