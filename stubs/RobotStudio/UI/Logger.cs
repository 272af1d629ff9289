// Stand-in for the host's (RobotStudio-like CAD host) message log: only the members MultiMove calls.
using System;
using System.Collections.Generic;

namespace DRAVEVIO.Robotics.RobotStudio
{
    public enum LogMessageSeverity
    {
        Information,
        Warning,
        Error
    }

    public class LogMessage
    {
        public LogMessage(string text)
            : this(text, LogMessageSeverity.Information)
        {
        }

        public LogMessage(string text, LogMessageSeverity severity)
        {
            Text = text;
            Severity = severity;
        }

        public string Text { get; }

        public LogMessageSeverity Severity { get; }

        public int SequenceNumber { get; internal set; }
    }

    public static class Logger
    {
        private static readonly List<LogMessage> s_messages = new List<LogMessage>();

        public static event EventHandler LogMessageActivated;

        internal static event Action<LogMessage> MessageAdded;

        internal static IEnumerable<LogMessage> Messages => s_messages;

        public static void AddMessage(LogMessage message)
        {
            s_messages.Add(message);
            message.SequenceNumber = s_messages.Count;
            MessageAdded?.Invoke(message);
        }

        internal static void Activate(LogMessage message)
        {
            LogMessageActivated?.Invoke(message, EventArgs.Empty);
        }
    }
}
