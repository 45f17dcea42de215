/*
 * Turns newemail.xml in the CallaTia app-data folder into convemail.xml. For each listed
 * attachment that exists, it copies the file into a new temp folder named by timestamp and points
 * the attachment's Name and Path elements at the copy. It then saves the document and starts
 * CallaTia.exe beside this assembly. Any failure shows a message box and ends the run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;

namespace CallaTiaMAPIHandler
{
	/// <summary>
	/// Handles the new email with outlook addin and converting to callatia mail
	/// </summary>
	public class Handler
	{
		/// <summary>
		/// Runs the handler
		/// </summary>
		public void Run()
		{
			XDocument xdocument;
			IEnumerable<XElement> elements;
			int attCount;
			try
			{
				#region loadNewEmail
				//get attachmentpaths
				xdocument = XDocument.Load(Globals.AppDataDirector + "newemail.xml");
				// Only Attachment children of a root named MAPIEmail are read; any other root
				// gives zero attachments, yet convemail.xml is still written.
				elements = xdocument.Elements("MAPIEmail").Elements("Attachment");
				attCount = elements.Count();
				#endregion

				#region moveAttachments
				//create temporary folder
				string temppath = System.IO.Path.GetTempPath() + "\\CallaTia\\" + DateTime.Now.ToString("yyyyMMddHHmmss") + "\\";
				// The folder name has one-second resolution, so two runs in the same second share
				// a folder; the renaming below keeps names unique.
				try {
					Directory.CreateDirectory(temppath);
				} catch (Exception ex) {
					MessageBox.Show("Error: Cannot create temporary folder for attachements:" + ex.Message);
					return;
				}
				//move attachments into that folder
				for (int i = 0; i < attCount; i++) {
					// Entries with no Path, an empty Path or a file that no longer exists are left
					// unchanged in the output.
					if (elements.ElementAt(i).Element("Path") == null) {
						continue;
					}
					string path = elements.ElementAt(i).Element("Path").Value;
					if (path == "")
						continue;

					if (!System.IO.File.Exists(path))
						continue;

					FileInfo elementFile = new FileInfo(path);

					string name = elementFile.Name;

					if (elements.ElementAt(i).Element("Name") == null) {
						elements.ElementAt(i).Add(new XElement("Name"));
					} else {
						string shortName = elements.ElementAt(i).Element("Name").Value;
						if (shortName != "")
							name = shortName;
						else {
							shortName = elementFile.Name;
							elements.ElementAt(i).Element("Name").Value = shortName;
							name = shortName;
						}
					}

					// Example: if report.pdf is taken, report2.pdf, then report3.pdf and so on are
					// tried until one is free.
					if (File.Exists(temppath + name)) {
						int count = 2;
						while (File.Exists(temppath + renameFile(name, count))) {
							count++;
						}
						name = renameFile(name, count);
					}

					string newPath = temppath + name;
					// The original stays in place; a copy failure reaches the outer catch, so
					// convemail.xml is not saved.
					System.IO.File.Copy(path, newPath);


					elements.ElementAt(i).Element("Name").Value = name;
					elements.ElementAt(i).Element("Path").Value = newPath;
				}
				#endregion
			} catch (Exception ex) {
				MessageBox.Show("Error Parsing newemail.xml: " + ex.StackTrace);
				return;
			}

			//save convemail.xml
			try {
				xdocument.Save(Globals.AppDataDirector + "convemail.xml");
			} catch (Exception ex) {
				MessageBox.Show("ERROR: 0x87BF Cannot convert xml: " + ex.Message);
				return;
			}

			//run Callatia mail converter
			try {
				ProcessStartInfo startInfo = new ProcessStartInfo();
				string path = Path.GetDirectoryName
					(Assembly.GetExecutingAssembly().Location);
				startInfo.FileName = path + "\\CallaTia.exe";
				startInfo.Arguments = "-N";
				// The converter is started and not waited on.
				Process.Start(startInfo);
			} catch (Exception) {
				MessageBox.Show("ERROR 0x38ab: Cannot find Callatia.exe");
			}
		}

		/// <summary>
		/// Creates a number in a filename
		/// </summary>
		/// <example>
		/// renameFile("example.txt",0) results 'example0.txt'.
		/// </example>
		private string renameFile(string shortFilename, int multipleCount) {
			// The number goes before the last dot: "a.b.txt" with 2 gives "a.b2.txt".
			if (shortFilename.LastIndexOf('.') < 0) {
				return shortFilename + multipleCount.ToString();
			} else {
				return shortFilename.Insert(shortFilename.LastIndexOf('.'), multipleCount.ToString());
			}
		}
	}
}
