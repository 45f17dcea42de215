// Stand-in for the CallaTia mail program, started by CallaTiaMAPIHandler as CallaTia.exe -N.
// It reads convemail.xml and logs its arguments and each attachment to CallaTia.log beside it;
// it converts nothing and shows no window.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace CallaTia
{
	static class Program
	{
		static void Main(string[] args)
		{
			string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CallaTia");
			XDocument mail = XDocument.Load(Path.Combine(folder, "convemail.xml"));
			var lines = new[] { string.Join(" ", args) }.Concat(mail.Root.Elements("Attachment").Select(attachment =>
				(string)attachment.Element("Name") + " | " + (string)attachment.Element("Path") + " | exists: " + File.Exists((string)attachment.Element("Path"))));
			File.AppendAllLines(Path.Combine(folder, "CallaTia.log"), lines);
		}
	}
}
