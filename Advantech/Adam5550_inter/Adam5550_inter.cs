namespace Adam5550_inter
{
	/// <summary>
	/// The ADAM-5550 controller's name, as its page shows it. FormMain imports this namespace;
	/// no caller in the tree names another of its classes.
	/// </summary>
	public static class Adam5550Info
	{
		public const string PRODUCT = "ADAM-5550";
	}
}
