/*
 * Configures log4net in code: a rolling file appender for the log file and an on-screen appender
 * writing to a named rich text box on "MainForm", both attached to the root logger. Setup should
 * run once at startup before logging, since every call adds more appenders.
 */
using System.Text;
using log4net;
using log4net.Appender;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace ObraTo.Logging
{
    public class Log4NetLogger
    {
        public static void Setup(string logFilePath, string richTextBoxName)
        {
            // Configure the root logger
            var hierarchy = (Hierarchy) LogManager.GetRepository();

            // Create a pattern layout
            var patternLayout = new PatternLayout
            {
                ConversionPattern = "%date\t%-5level\t%logger\t%message%newline"
            };
            // log4net components need ActivateOptions after their properties are set and before
            // use.
            patternLayout.ActivateOptions();

            // Create and configure the file appender
            var roller = new RollingFileAppender
            {
                Encoding = Encoding.UTF8,
                StaticLogFileName = true,
                AppendToFile = false,
                RollingStyle = RollingFileAppender.RollingMode.Once,
                MaxSizeRollBackups = 20,
                File = logFilePath,
                Layout = patternLayout
            };
            // With AppendToFile false and RollingMode.Once, the existing log is rolled aside at
            // each start and a fresh file begun, keeping at most 20 backups.
            roller.ActivateOptions();

            hierarchy.Root.AddAppender(roller);

            // Create and configure the richTextBox appender
            var richTextBoxLayout = new PatternLayout
            {
                ConversionPattern = @"%date{HH:mm:ss} %message%newline"
            };
            richTextBoxLayout.ActivateOptions();

            var appender = new RichTextBoxAppender
            {
                FormName = "MainForm",
                TextBoxName = richTextBoxName,
                Layout = richTextBoxLayout,
                Threshold = log4net.Core.Level.Info
            };
            appender.ActivateOptions();

            hierarchy.Root.AddAppender(appender);

            // The root passes Debug and above, so the file receives everything, while the
            // on-screen appender's Info threshold hides debug lines.
            hierarchy.Root.Level = log4net.Core.Level.Debug;
            // Marks the repository as configured so log4net treats it as set up.
            hierarchy.Configured = true;
        }
    }
}
