using System;
using System.IO;
using System.Windows.Forms;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;

namespace TORTEZA.PrinoVex.Recovery.SQLDecryptor
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            ConfigurationManager.m_intArgCount = args.Length;
            ConfigureLogFile();
            Application.EnableVisualStyles();
            Application.Run(new FrmMain());
        }

        /// <summary>
        /// Sends the log4net loggers' messages to SQLDecryptor.log beside the program.
        /// </summary>
        public static void ConfigureLogFile()
        {
            FileAppender objAppender = new FileAppender();
            objAppender.File = Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "SQLDecryptor.log");
            objAppender.Layout = new PatternLayout("%date %-5level %logger - %message%newline");
            objAppender.ActivateOptions();
            BasicConfigurator.Configure(objAppender);
        }
    }
}
