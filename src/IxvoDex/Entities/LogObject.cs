using Newtonsoft.Json;

namespace IxvoDex.Entities
{
    /// <summary>
    /// One log entry as the log collector receives it.
    /// </summary>
    public class LogObject
    {
        public string severity;
        public string message;
        public string sourceFunction;

        /// <summary>
        /// The HTTP method the entry is uploaded with; it is not part of the entry.
        /// </summary>
        [JsonIgnore]
        public string method = "POST";

        public static LogObject build(string severity, string message, string sourceFunction)
        {
            return new LogObject
            {
                severity = severity,
                message = message,
                sourceFunction = sourceFunction,
            };
        }
    }
}
