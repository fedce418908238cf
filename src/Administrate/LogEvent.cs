/*
 * Holds one log message, the user name it belongs to, and an error flag.
 */
namespace DrillProject.Data.Administrate
{
    public class LogEvent
        {
            public string userName { get; set; }
            public string msgText { get; set; }
            public bool isError { get; set; }
        }
}
