namespace ModbusManager
{
    /// <summary>
    /// Keeps the caller's window responsive while it waits for a reply.
    /// </summary>
    public static class DispatcherHelper
    {
        /// <summary>
        /// Lets the pending window messages run, as ReceiveMsg does.
        /// </summary>
        public static void DoEvents()
        {
            System.Windows.Forms.Application.DoEvents();
        }
    }
}
