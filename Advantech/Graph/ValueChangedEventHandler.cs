using System;

namespace Advantech.Graph
{
	/// <summary>
	/// Handler for the event a graph control raises when its Value changes.
	/// </summary>
	public delegate void ValueChangedEventHandler(object sender, EventArgs e);
}
