namespace Advantech.Common
{
	/// <summary>
	/// 提供ComPort的廠
	/// </summary> 
	public static class ComPortProvider
	{
		/// <summary>
		/// 建立ComPort並傳出它的Interface
		/// </summary>
		/// <param name="i_i32Port"></param>
		public static IComPort GetComPort (int i_i32Port)
		{
            // Each call creates a new ComPort for the given port number, and no instance is cached
            // or shared, so two calls with the same number give two separate objects.
            return new ComPort(i_i32Port);
        }

    } //End of class ComPortProvider
} //End of namespace
