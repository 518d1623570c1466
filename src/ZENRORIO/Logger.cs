/*
 * Wraps log4net so that each named or typed logger writes locally and also posts Info, Warn, Error
 * and Fatal messages as JSON to a regional HTTP log collector. The collector URL comes from a
 * "LogUrl" registry value, or else from the domain suffix of a decrypted stored site URL. Level
 * pairs each log4net level with an ordinal, and setting LogLevel changes the root level of the
 * whole log4net hierarchy. TryGetMemoryLog renders whatever a root appender named "MemoryAppender"
 * has buffered into one text block.
 */
using log4net;
using IxvoDex;
using System;
using log4net.Appender;
using log4net.Repository.Hierarchy;
using System.Collections.Generic;
using log4net.Layout;
using Newtonsoft.Json;
using IxvoDex.Entities;

namespace ZENRORIO
{
    /// <summary>
    /// Provide a logging object which can be used to log at various different levels. It is
    /// up to log4net to filter messages logged.
    /// </summary>
    public class Logger
    {
        private ILog _logger;
        /// <summary>
        /// Held per instance: it reports only what this Logger last set, starting at ERROR, even
        /// though the root level it changes is shared by every logger.
        /// </summary>
        private Level logLevel = Level.ERROR;


        public static Logger Get(string name)
        {
            return new Logger(name);
        }

        public static Logger Get(Type type)
        {
            return new Logger(type);
        }

        private Logger(string name)
        {
            _logger = LogManager.GetLogger(name);
        }

        private Logger(Type type)
        {
            _logger = LogManager.GetLogger(type);
        }

        private void SetLogLevel(Level value)
        {
            logLevel = value;

            (LogManager.GetRepository() as Hierarchy).Root.Level = value.GetLevel();
            (LogManager.GetRepository() as Hierarchy).RaiseConfigurationChanged(EventArgs.Empty);
        }

        private Level GetLogLevel()
        {
            return logLevel;
        }

        public void Debug(string message, Exception exception=null)
        {
            // Debug goes only to log4net and is never uploaded.
            _logger.Debug(message, exception);
        }

        public void Info(string message, Exception exception = null)
        {
            // No need to send debug messages to DataDog
            this.LogToDataDog("INFO", message: message, exception: exception, sourceFunction: null);

            _logger.Info(message, exception);
        }

        public void Error(string message, Exception exception = null)
        {
            // The upload is a blocking call made before the log4net write, so the local entry
            // waits on it and is not reached if the upload throws.
            this.LogToDataDog("ERROR", message: message, exception: exception, sourceFunction: null);

            _logger.Error(message, exception); 
        }

        public void Warn(string message, Exception exception = null)
        {
            this.LogToDataDog("WARNING", message: message, exception: exception, sourceFunction: null);

            _logger.Warn(message, exception); 
        }

        public void Fatal(string message, Exception exception = null)
        {
            // Fatal is uploaded with ERROR severity, the same as Error.
            this.LogToDataDog("ERROR", message: message, exception: exception, sourceFunction: null);

            _logger.Fatal(message, exception);
        }

        public string TryGetMemoryLog()
        {
            // Returns empty when the root has no appender of that name, or when the appender is
            // not a MemoryAppender.
            var memoryAppender = ((log4net.LogManager.GetRepository() as Hierarchy).Root.GetAppender("MemoryAppender") as MemoryAppender);
            if (memoryAppender == null) 
            {
                return string.Empty;
            }

            var loggingEvents = memoryAppender.GetEvents();
            var logEntries = new List<string>();

            PatternLayout patternLayout = new PatternLayout();
            // "HH" gives a 24-hour clock.
            patternLayout.ConversionPattern = "[%-5p] %d{yyyy-MM-dd HH:mm:ss.fff} - %m%n";
            // The new ConversionPattern takes effect only once ActivateOptions parses it.
            patternLayout.ActivateOptions();

            foreach (var loggingEvent in loggingEvents)
            {
                logEntries.Add(patternLayout.Format(loggingEvent));
                if(loggingEvent.ExceptionObject != null)
                {
                    // The pattern has no exception converter, so the exception text is added as
                    // its own entry after the formatted line.
                    logEntries.Add(loggingEvent.ExceptionObject.ToString() + Environment.NewLine);
                }
            }

            // Each formatted entry already ends with %n, so the entries join with no separator.
            return string.Join(string.Empty, logEntries);
        }

        public Level LogLevel
        {
            get
            {
                return GetLogLevel();
            }
            set
            {
                SetLogLevel(value);
            }
        }

        /// <summary>
        /// One client serves every upload from this Logger.
        /// </summary>
        private ZenrorioWebClient client = new ZenrorioWebClient();

        private void LogToDataDog(string severity,
                                  string message = null,
                                  Exception exception = null,
                                  string sourceFunction = null)
        {
            if (exception != null)
            {
                // A null message becomes " - " plus the exception text, because C# concatenation
                // treats null as empty.
                message += " - " + exception.Message;
            }

            var jsonData = IxvoDex.Entities.LogObject.build(severity, message, sourceFunction);
            string lambdaUrl = getLambdaUrl();

            string serializedObject = JsonConvert.SerializeObject(jsonData);

            // The HTTP method comes from the built LogObject and is not fixed here.
            client.UploadString(lambdaUrl, jsonData.method, serializedObject);
        }

        private string getLambdaUrl()
        {
            // An admin's "LogUrl" registry value points the logs at another collector.
            string registryUrl = Util.GetRegistryValue("LogUrl");
            if (registryUrl != null)
            {
                return registryUrl;
            }

            string zenrorioUrl = StringCipher.Decrypt(IxvoDex.Properties.Settings.Default.XPLANURL);

            // The suffix of the decrypted URL picks the region; for example, a site ending
            // ".co.nz" goes to the AU collector, and any unmatched suffix falls through to ZA.
            if (zenrorioUrl.EndsWith(".co.uk"))
            {
                return "https://logs-uk.example/lambda";
            }
            if (zenrorioUrl.EndsWith(".com.au") || zenrorioUrl.EndsWith(".co.nz"))
            {
                return "https://logs-au.example/lambda";
            }
            if (zenrorioUrl.EndsWith(".ca"))
            {
                return "https://logs-ca.example/lambda";
            }

            return "https://logs-za.example/lambda";

        }
    }

    /// <summary>
    /// Bridges this application's level names to log4net levels, with an ordinal for lookup and
    /// relative ordering.
    /// </summary>
    public sealed class Level
    {
        private int ordinal = -1;
        private log4net.Core.Level level = log4net.Core.Level.All;

        /// <summary>
        /// Private Constructor. 
        /// </summary>
        /// <param name="ordinal">int to identify level.</param>
        private Level(int ordinal, log4net.Core.Level level)
        {
            this.ordinal = ordinal;
            this.level = level;
        }

        /// <summary>
        /// Value assigned to the Level to help with relative ordering.
        /// </summary>
        public int Ordinal
        {
            get { return this.ordinal; }
        }

        public log4net.Core.Level GetLevel()
        {
            return this.level;
        }

        /// <summary>
        /// Display Name for this level. A textual representation of the level.
        /// </summary>
        public string Name
        {
            get { return this.level.DisplayName; }
        }

        public static Level ALL = new Level(1, log4net.Core.Level.All);
        public static Level DEBUG = new Level(2, log4net.Core.Level.Debug);
        public static Level INFO = new Level(3, log4net.Core.Level.Info);
        public static Level WARN = new Level(4, log4net.Core.Level.Warn);
        public static Level ERROR = new Level(5, log4net.Core.Level.Error);
        public static Level FATAL = new Level(6, log4net.Core.Level.Fatal);

        /// <summary>
        /// Declared after the six static levels, so C# runs static initialisers in textual order
        /// and all six exist before this map reads their ordinals.
        /// </summary>
        private static Dictionary<int, Level> levelMapping = new Dictionary<int, Level>()
            {
                {ALL.Ordinal, ALL},
                {DEBUG.Ordinal, DEBUG},
                {INFO.Ordinal, INFO},
                {WARN.Ordinal, WARN},
                {ERROR.Ordinal, ERROR},
                {FATAL.Ordinal, FATAL},
            };

        /// <summary> 
        /// Lookup a Level by its ordinal value. If the value is not a valid
        /// ordinal, ALL will be returned. 
        /// </summary>
        /// <param name="ordinal"></param>
        /// <returns></returns>
        public static Level GetbyOrd(int ordinal)
        {
            Level found;
            // Ordinals run from 1 to 6; for example, GetbyOrd(4) gives WARN, while 0 or 7 gives
            // ALL.
            if (levelMapping.TryGetValue(ordinal, out found))
                return found;
            return ALL;
        }
    }
}
