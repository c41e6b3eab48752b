/*
 * Starts the app by running a Main window on the STA main thread.
 */
using System;
using System.Windows.Forms;

namespace MiviRex
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new Main());
		}
	}
}
