using System.Collections.ObjectModel;
using Dispatch.Models;

namespace Dispatch.Collections
{
    /// <summary>
    /// The list of dispatch items the views show and the settings store keeps.
    /// </summary>
    internal class DispatchItemCollection : ObservableCollection<DispatchItemModel>
    {
    }
}
