using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using CallaTiaMAPIHandler;
using Xunit;

public class HandlerTests
{
	[Fact]
	public void RunCopiesAttachmentsUnderUniqueNamesAndStartsCallaTia()
	{
		string home = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
		string appData = Path.Combine(home, "CallaTia");
		Directory.CreateDirectory(Path.Combine(home, "b"));
		Directory.CreateDirectory(appData);
		Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
		string[] sources = { "report.pdf", "b/report.pdf", "notes", "b/notes" };
		foreach (string source in sources)
			File.WriteAllText(Path.Combine(home, source), source);
		string missing = Path.Combine(home, "missing.doc");
		new XDocument(new XElement("MAPIEmail",
			new XElement("Attachment", new XElement("Path", Path.Combine(home, sources[0]))),
			new XElement("Attachment", new XElement("Path", Path.Combine(home, sources[1])), new XElement("Name", "")),
			new XElement("Attachment", new XElement("Path", Path.Combine(home, sources[2]))),
			new XElement("Attachment", new XElement("Path", Path.Combine(home, sources[3])), new XElement("Name", "notes")),
			new XElement("Attachment", new XElement("Name", "nopath.txt")),
			new XElement("Attachment", new XElement("Path", missing)))).Save(Path.Combine(appData, "newemail.xml"));

		// Where convemail.xml can't be saved, CallaTia is not started on an earlier one.
		string log = Path.Combine(appData, "CallaTia.log");
		File.WriteAllText(Path.Combine(appData, "convemail.xml"), "<MAPIEmail />");
		string unwritable = Path.Combine(home, "unwritable");
		// A directory under that name makes saving convemail.xml there fail.
		Directory.CreateDirectory(Path.Combine(unwritable, "convemail.xml"));
		File.Copy(Path.Combine(appData, "newemail.xml"), Path.Combine(unwritable, "newemail.xml"));
		Globals.AppDataDirector = unwritable + "/";
		// Closes each open form every 500 ms, so no form opened during Run keeps it waiting.
		using (var closer = new System.Windows.Forms.Timer { Interval = 500, Enabled = true }) {
			closer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(form => form.Close());
			new Handler().Run();
		}
		Globals.AppDataDirector = appData + "/";
		// Gives a wrongly started CallaTia time to write its log before checking that it is
		// absent.
		Thread.Sleep(2000);
		Assert.False(File.Exists(log));

		new Handler().Run();

		var attachments = XDocument.Load(Path.Combine(appData, "convemail.xml")).Root.Elements("Attachment").ToList();
		// The second report.pdf becomes report2.pdf, and the extensionless notes becomes notes2.
		Assert.Equal(new[] { "report.pdf", "report2.pdf", "notes", "notes2", "nopath.txt", null },
			attachments.Select(attachment => (string)attachment.Element("Name")));
		Assert.Null(attachments[4].Element("Path"));
		Assert.Equal(missing, (string)attachments[5].Element("Path"));
		var copies = attachments.Take(4).Select(attachment => new FileInfo(((string)attachment.Element("Path")).Replace('\\', '/'))).ToList();
		// All four copies sit in one folder, each holding its source's text.
		Assert.Single(copies.Select(copy => copy.DirectoryName).Distinct());
		Assert.Equal(sources, copies.Select(copy => File.ReadAllText(copy.FullName)));
		Assert.All(sources, source => Assert.True(File.Exists(Path.Combine(home, source))));

		// Seven lines are the argument line plus one per attachment; this waits up to 30 seconds.
		for (int wait = 0; wait < 300 && !(File.Exists(log) && File.ReadAllLines(log).Length == 7); wait++)
			Thread.Sleep(100);
		Assert.Equal("-N", File.ReadAllLines(log).First());
	}
}
