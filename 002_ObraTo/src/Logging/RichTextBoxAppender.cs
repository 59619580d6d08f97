/*
 * A log4net appender that adds each rendered event to the RichTextBox named TextBoxName on the open
 * form named FormName, on that form's thread. Events logged while the form is not open are dropped.
 */
using System.Linq;
using System.Windows.Forms;
using log4net.Appender;
using log4net.Core;

namespace ObraTo.Logging
{
    public class RichTextBoxAppender : AppenderSkeleton
    {
        public string FormName { get; set; }

        public string TextBoxName { get; set; }

        protected override bool RequiresLayout => true;

        protected override void Append(LoggingEvent loggingEvent)
        {
            var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == FormName);
            if (form == null || form.IsDisposed || !form.IsHandleCreated) return;

            if (!(form.Controls.Find(TextBoxName, true).FirstOrDefault() is RichTextBox richTextBox)) return;

            var text = RenderLoggingEvent(loggingEvent);
            if (richTextBox.InvokeRequired)
            {
                richTextBox.BeginInvoke(new MethodInvoker(() => richTextBox.AppendText(text)));
            }
            else
            {
                richTextBox.AppendText(text);
            }
        }
    }
}
