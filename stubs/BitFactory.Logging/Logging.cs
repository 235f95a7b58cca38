// TEMPORARY placeholder
namespace BitFactory.Logging { public class Logger { } public class RollingFileLogger : Logger { } }
