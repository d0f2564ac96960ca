using System;

namespace Adam5510S
{
	/// <summary>
	/// Asks for a name on the controller's disk (a new folder or a file's new name): the file
	/// explorer's name dialog. The caller sets the title and textBox1.MaxLength; on OK the name is
	/// in m_fileName.
	/// </summary>
	public class FormRename : Advantech.Graph.FormNewFolder
	{
		public FormRename()
		{
			Text = "Rename";
		}
	}
}
