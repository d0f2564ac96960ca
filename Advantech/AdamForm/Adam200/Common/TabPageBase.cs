namespace Advantech.AdamForm.Adam200.Common
{
    /// <summary>
    /// Set timer enable or disable.
    /// </summary>
    /// <param name="enable">The timer is enable or disable.</param>
    public delegate void EventHandler_SetTimerEnable(bool enable);

    /// <summary>
    /// Append error message.
    /// </summary>
    /// <param name="errMsg">The error message string.</param>
    public delegate void EventHandler_AppendErrorMessage(string errMsg);

    /// <summary>
    /// Show error message.
    /// </summary>
    /// <param name="isError">Set status is error.</param>
    /// <param name="title">The title of message.</param>
    /// <param name="errMsg">The message detail.</param>
    public delegate void EventHandler_ShowErrorMessage(bool isError, string title, string errMsg);

    /// <summary>
    /// Shared contract for tab presenters. RefreshData is polled by a timer that the SetTimerEnable
    /// event can pause.
    /// </summary>
    public interface TabPageBase    
    {
        event EventHandler_SetTimerEnable SetTimerEnable;

        event EventHandler_AppendErrorMessage AppendErrorMessage;
        
        event EventHandler_ShowErrorMessage ShowErrorMessage;
        
        /// <summary>
        /// Returns false when any device read fails.
        /// </summary>
        bool RefreshData();

        /// <summary>
        /// Called when the tab becomes active, so it can reload settings that are not polled.
        /// </summary>
        void TabSelectedIndexChanged();
    }
}
