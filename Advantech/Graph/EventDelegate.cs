namespace Advantech.Graph
{
    #region Common Cursor event
    /// <summary>
    /// To notify parent to clear cursor
    /// </summary>
    public delegate void DelegateSetDefaultCursor();

    /// <summary>
    /// To notify parent to set cursor to wait mode
    /// </summary>
    public delegate void DelegateSetWaitCursor();
    #endregion Common Cursor event
}
