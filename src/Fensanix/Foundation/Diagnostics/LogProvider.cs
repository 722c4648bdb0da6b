/*
 * Sets up log4net console output and hands out loggers typed as the project's ILog.
 */
using System;
using System.Reflection;
using log4net;
using log4net.Config;
using log4net.Core;
using log4net.Repository;

namespace Fensanix.Foundation.Diagnostics
{
    public static class LogProvider
    {
        public static void SetConsoleAppender(string level)
        {
            // The repository configured is the one for the assembly calling this method.
            ILoggerRepository repository = LogManager.GetRepository(Assembly.GetCallingAssembly());
            BasicConfigurator.Configure(repository);
            // level is a log4net level name such as DEBUG or INFO; events below it are dropped.
            repository.Threshold = repository.LevelMap[level];
        }

        public static ILog GetLogger(Type type)
        {
            return new Log(LogManager.GetLogger(type).Logger);
        }

        /// <summary>
        /// LogImpl does all the logging; this class only adds the project interface.
        /// </summary>
        private class Log : LogImpl, ILog
        {
            public Log(ILogger logger) : base(logger) { }
        }
    }
}
