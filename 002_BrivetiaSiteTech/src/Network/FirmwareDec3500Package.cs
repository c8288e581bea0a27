/*
 * Loads a firmware zip whose Manifest.xml lists Firmware elements, keeps the primary image on the
 * instance and queues the other images with their component ids in static Entries, then sends
 * queued components to a device one at a time. The zip-path constructor resets the shared static
 * flags and parses; each Device constructor sends the pending or next queued entry, and the
 * completion callback updates entry, retryCount, firmwareUpdateInProgress, updateStatus and
 * processComplete. Because that state is static, all instances share a single update.
 */
namespace Brivetia.SiteTech.Network
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Text;
	using Ionic.Zip;
	using System.IO;
	using System.Xml;

	public class FirmwareDec3500Package
	{
		public static Queue<PackageEntry> Entries = new Queue<PackageEntry>();
		public static PackageEntry entry = null;
		public static bool firmwareUpdateInProgress = false;
		public static int retryCount = 3;
		public static bool updateStatus = false;
		public static bool processComplete = false;
        public byte[] firmwareBytes;
		private readonly Device _device;
		string zipFileName;

		public class PackageEntry
		{
			public bool IsPrimary;

			public string FileName = "";

			public ushort ComponentId;

			public byte[] FirmwareBytes;

			public PackageEntry(bool isPrimary, string fileName, byte[] firmwareBytes, ushort componentId = 0)
			{
				IsPrimary = isPrimary;
				FileName = fileName;
				ComponentId = componentId;
				FirmwareBytes = firmwareBytes;
			}
		}
		
		public FirmwareDec3500Package(string zipFileName)
		{
			entry = null;
			processComplete = false;
			updateStatus = false;
			retryCount = 3;
			firmwareUpdateInProgress = false;
			this.zipFileName = zipFileName;
			ParsePackage();
		}

		public FirmwareDec3500Package(Device device)
		{
			_device = device;
			UpdateComponents();
		}

		private void UpdateComponents()
		{
			// entry stays set after a failed attempt, so the next Device instance resends the same
			// component; Dequeue throws InvalidOperationException when the queue is empty and no
			// entry is pending.
			if (entry == null)
			{
				entry = Entries.Dequeue();
			}
			_device.UpdateComponentFirmware(entry.ComponentId, entry.FirmwareBytes, OnUpdateFirmwareCompleted);
		}

		private void OnUpdateFirmwareCompleted(ICancelableAsyncResult asyncResult)
		{
			ShowUpdateStatus(asyncResult.Error);
		}

		private void ShowUpdateStatus(Exception error)
		{
			if (error == null)
			{
				entry = null;
				if (Entries.Count > 0)
				{
					// The first component starts with retryCount 3 from the zip constructor and is
					// abandoned on its fourth failure (3, 2, 1, 0, then clear); each later
					// component gets 2 and is abandoned on its third.
					retryCount = 2;
					firmwareUpdateInProgress = true;
				}
				else
				{
					firmwareUpdateInProgress = false;
					updateStatus = true;
				}
			}
			else
			{
				if (retryCount > 0)
				{
					retryCount--;
					firmwareUpdateInProgress = true;
				}
				else
				{
					entry = null;
					Entries.Clear();
					updateStatus = false;
					firmwareUpdateInProgress = false;
				}

			}
			// processComplete is set when nothing is queued and no further attempt is pending,
			// both after full success and after giving up.
			if (Entries.Count == 0 && firmwareUpdateInProgress == false) processComplete = true;
		}
		public Version ValidateFirmwareZipPackage()
		{
			string filePath = Path.GetDirectoryName(zipFileName);
			string fileName = Path.GetFileName(zipFileName);
			string tempPath = Path.Combine(filePath, "tempSysFileDec3500.zip");
			// The zip is moved to a fixed temporary name in the same folder while it is read, and
			// moved back before each throw and in the finally; File.Copy in MoveFile throws if
			// that temporary file already exists.
			MoveFile(zipFileName, tempPath);
			if (!ZipFile.CheckZip(tempPath))
			{
				MoveFile(tempPath, zipFileName);
				throw new System.Exception("Invalid Zip File Provided");
			}
			ZipFile zipFile = new ZipFile(tempPath);
			if (!zipFile.ContainsEntry("Manifest.xml"))
			{
				zipFile.Dispose();
				MoveFile(tempPath, zipFileName);
				throw new System.Exception("Firmware Package contains no manifest file.");
			}
			var manifestXml2 = new XmlDocument();
			try
			{
				ZipEntry manifestZipEntry = zipFile["Manifest.xml"];
				MemoryStream fileContents2 = new MemoryStream();
				manifestZipEntry.Extract(fileContents2);
				manifestXml2.LoadXml(System.Text.Encoding.UTF8.GetString(fileContents2.ToArray()));
			}
			finally
			{
				zipFile.Dispose();
				MoveFile(tempPath, zipFileName);
			}
			// The manifest root element's Version attribute must parse as a System.Version, for
			// example "1.2.3".
			Version v = new Version(manifestXml2.DocumentElement.GetAttribute("Version"));
			return v;
		}
		private void ParsePackage()
		{
			Entries = new Queue<PackageEntry>();
			string filePath = Path.GetDirectoryName(zipFileName);
			string fileName = Path.GetFileName(zipFileName);
			string tempPath = Path.Combine(filePath, "tempSysFileDec3500.zip");
			MoveFile(zipFileName, tempPath);
			ZipFile zipFile = new ZipFile(tempPath);
			try
			{
				ZipEntry manifestZipEntry = zipFile["Manifest.xml"];
				MemoryStream fileContents2 = new MemoryStream();
				manifestZipEntry.Extract(fileContents2);
				XmlDocument manifestXml2 = new XmlDocument();
				manifestXml2.LoadXml(System.Text.Encoding.UTF8.GetString(fileContents2.ToArray()));
				XmlNodeList components2 = manifestXml2.SelectNodes(".//Firmware");
				foreach (Object obj in components2)
				{
					var component = obj as XmlElement;
					string isPrimary = component.GetAttribute("IsPrimary");
					MemoryStream memoryStream = new MemoryStream();
					var componentFileName = component.GetAttribute("FileName");
					zipFile[componentFileName].Extract(memoryStream);
					// GetBuffer returns the stream's whole internal buffer, which can be longer
					// than the data written, so the array is trimmed to Length.
					byte[] firmwareBytes = memoryStream.GetBuffer();
					Array.Resize<byte>(ref firmwareBytes, (int)memoryStream.Length);
					// The comparison is exact and case-sensitive: any other value, including
					// "true", makes the entry non-primary and requires a ComponentId attribute
					// that parses as a ushort.
					if (isPrimary != "True")
					{
						var componentId = ushort.Parse(component.GetAttribute("ComponentId"));
						Entries.Enqueue(new PackageEntry(false, componentFileName, firmwareBytes, componentId));
					}
					else
					{
						this.firmwareBytes = firmwareBytes;
					}

				}
			}
			finally
			{
				zipFile.Dispose();
				MoveFile(tempPath, zipFileName);
			}
		}
		public void MoveFile(string zipFileName, string newPath)
		{
			File.Copy(zipFileName, newPath);
			File.Delete(zipFileName);
		}		
	}
}
