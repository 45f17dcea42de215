using System;

namespace CallaTiaMAPIHandler
{
	/// <summary>
	/// Contains global variables
	/// </summary>
	public static class Globals
	{
		/// <summary>
		/// directory in %appdata% where the CallaTia Files are saved
		/// </summary>
		public static string AppDataDirector = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)+"\\CallaTia\\";
	}
}
