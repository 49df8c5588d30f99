// Stand-in for the Android host's launcher: loads the app and runs it on the text-console device,
// reading commands from standard input and printing each screen in UTF-8.
using System;
using System.Reflection;
using System.Text;

namespace Launcher
{
	static class Program
	{
		static void Main ()
		{
			Console.OutputEncoding = new UTF8Encoding (false);
			Console.InputEncoding = new UTF8Encoding (false);
			AndroidHost.Device.RunConsole (Assembly.Load ("App7"), Console.In, Console.Out);
		}
	}
}
