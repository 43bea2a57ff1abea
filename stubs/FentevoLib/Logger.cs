// Stand-in for the maker's logging library: the message codes the terminal and the REST client
// log under, and a logger that hands every message on to log4net at a level fitting its code.
using System;
using log4net;

namespace Fentevo.FentevoLib.Logger
{
    public enum Message
    {
        INFORMATION,
        FUNCTION_IN,
        TASK_BUSY,
        CARD_EVENT,
        BG_GET_MENU_COMPLETED,
        LunchClientSystemMessage,
        M1004_EventInformation,
        I1004_REST_CLIENT,
        I1005_REST_CLIENT,
        I1006_REST_CLIENT,
        logINFO,
        logDEBUG,
        logDETAILED_DEBUG,
        logERROR,
        I1002_EXCEPTION,
        M1001_EventError,
        M1002_EventException,
        M1005_EventError,
        LunchClientError,
        UnusableLunchLocation,
        CardReaderError,
        CARD_EVENT_ERROR,
        MENU_FORM_ERROR
    }

    public interface IMessageLog
    {
        void LogMessage(Message message, string text, string detail = "", string methodName = "", Exception exception = null, int level = 0);

        void LogMessage(Message message, string text, Exception exception);
    }

    public static class MessageLogFactory
    {
        public static IMessageLog GetMessageLogger()
        {
            return new MessageLog(LogManager.GetLogger("Fentevo"));
        }

        public static IMessageLog GetMessageLogger(Type type)
        {
            return new MessageLog(LogManager.GetLogger(type));
        }

        public static IMessageLog GetMessageLogger(Type type, string name)
        {
            return string.IsNullOrEmpty(name) ? GetMessageLogger(type) : new MessageLog(LogManager.GetLogger(type.FullName + "." + name));
        }
    }

    public class MessageLog : IMessageLog
    {
        /// <summary>
        /// Bases of the unnamed codes that callers build by adding to them ((Message)InfoTravelLogging + 4).
        /// </summary>
        public const int InfoTravelLogging = 1000;
        public const int ErrorTravelLogging = 2000;
        public const int WarrningTravelLogging = 3000;

        private readonly ILog log;

        public MessageLog(ILog log)
        {
            this.log = log;
        }

        public void LogMessage(Message message, string text, Exception exception)
        {
            LogMessage(message, text, "", "", exception);
        }

        public void LogMessage(Message message, string text, string detail = "", string methodName = "", Exception exception = null, int level = 0)
        {
            string line = message + ": " + text;
            if (!string.IsNullOrEmpty(detail))
                line += " | " + detail;
            if (!string.IsNullOrEmpty(methodName))
                line += " [" + methodName + "]";

            string name = message.ToString();
            int code = (int)message;
            if (code >= WarrningTravelLogging || name.Contains("BUSY"))
                log.Warn(line, exception);
            else if (code >= ErrorTravelLogging || name.ToUpper().Contains("ERROR") || name.ToUpper().Contains("EXCEPTION") || name == "UnusableLunchLocation")
                log.Error(line, exception);
            else if (name.Contains("DEBUG") || name == "FUNCTION_IN")
                log.Debug(line, exception);
            else
                log.Info(line, exception);
        }
    }
}
