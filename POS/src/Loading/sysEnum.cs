namespace Loading
{
    public class sysEnum
    {
        /// <summary>
        /// State of a background run that a form waits on.
        /// </summary>
        public enum enumRunning
        {
            None,
            Finish,
            Error,
            Running
        }
    }
}
