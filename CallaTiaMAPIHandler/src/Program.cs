/*
 * Entry point that runs one Handler pass without showing a window.
 */
using System;
using System.Windows.Forms;

namespace CallaTiaMAPIHandler
{
	sealed class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			Handler handler = new Handler();
			handler.Run();
		}
	}
}
