using System;

namespace welmeRen.Service
{
    /// <summary>
    /// Carries no data; subscribers learn only that the event was raised.
    /// </summary>
    public class SyncEventArg : EventArgs
    {
    }
}
