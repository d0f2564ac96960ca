using System;

namespace Advantech.Graph
{
    /// <summary>
    /// Handler for the event raised when a data tag has been updated.
    /// </summary>
    public delegate void DataTagUpdatedEventHandler(object sender, EventArgs e);
}
