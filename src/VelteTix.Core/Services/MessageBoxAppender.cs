namespace VelteTix.Core.Services
{
    #region using Statements

    using System.Text;
    using System.Windows.Forms;

    using log4net.Appender;
    using log4net.Core;

    #endregion

    /// <summary>
    ///     Class MessageBoxAppender
    /// </summary>
    internal class MessageBoxAppender : AppenderSkeleton
    {
        #region Constants

        /// <summary>
        ///     The message box title
        /// </summary>
        private const string MessageBoxTitle = "VelteTix";

        #endregion

        #region Methods

        /// <summary>
        ///     This method is called by the <see cref="M:log4net.Appender.AppenderSkeleton.DoAppend(log4net.Core.LoggingEvent)" />
        ///     method.
        /// </summary>
        /// <param name="loggingEvent">The event to log.</param>
        /// <remarks>
        ///     Shows the event in a message box.
        /// </remarks>
        protected override void Append(LoggingEvent loggingEvent)
        {
            // Only levels strictly above Error get the error icon. Error itself and any lower
            // level show the warning icon.
            var icon = loggingEvent.Level.Value > Level.Error.Value
                     ? MessageBoxIcon.Error
                     : MessageBoxIcon.Warning;

            var sb = new StringBuilder();
            sb.AppendLine("An unexpected error was reported:");
            sb.AppendLine();
            sb.AppendLine("Message:");
            sb.AppendLine(loggingEvent.RenderedMessage);

            sb.AppendLine();
            // Location details are added only when log4net supplies them. Otherwise the text ends
            // after the message.
            if (loggingEvent.LocationInformation != null)
            {
                sb.AppendFormat("Class: {0}", loggingEvent.LocationInformation.ClassName);
                sb.AppendLine();
                sb.AppendFormat("Method: {0}", loggingEvent.LocationInformation.MethodName);
                sb.AppendLine();
            }

            // This shows a modal box, so the logging call blocks until the user clicks OK.
            MessageBox.Show(sb.ToString(), MessageBoxTitle, MessageBoxButtons.OK, icon);
        }

        #endregion
    }
}
