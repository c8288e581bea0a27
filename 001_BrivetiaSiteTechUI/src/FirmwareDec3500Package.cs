/*
 * Loads a firmware package from a zip whose Manifest.xml lists Firmware elements, each naming a
 * binary entry in the same archive. The constructor parses at once. It clears the shared
 * UiFirmwareWindow.Entries queue and entry, puts the primary component's bytes in firmwareBytes
 * and queues every other component. Both parsing and validation move the zip to a fixed temp name
 * in its folder, read it there and move it back, so that temp name must be free before each call.
 */
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Ionic.Zip;
using System.Xml;

namespace Brivetia.SiteTech.UI
{
    // Firmware package is a zip file that contains:
    // 1) Manifest.xml describing the version of the firmware and its components
    // 2) binary files containing the firmware itself
    public class FirmwareDec3500Package
    {
        /// <summary>
        /// Full path of the package; parsing and validation both put the file back at this path
        /// when they finish.
        /// </summary>
        private String zipFileName;
        /// <summary>
        /// Bytes of the component whose IsPrimary is "True", trimmed to the entry's real length;
        /// stays null if no component is primary, and the last primary wins if there are several.
        /// </summary>
        public byte[] firmwareBytes;

        public FirmwareDec3500Package(String zipFileName)
        {
            this.zipFileName = zipFileName;
            ParsePackage();
        }

        /// <summary>
        /// One firmware component; ComponentId defaults to 0 when not given.
        /// </summary>
        public class PackageEntry
        {
            public bool IsPrimary;
            public string FileName = "";
            public UInt16 ComponentId;
            public byte[] FirmwareBytes;

            public PackageEntry(bool isPrimary, string fileName, byte[] firmwareBytes, UInt16 componentId = 0)
            {
                this.IsPrimary = isPrimary;
                this.FileName = fileName;
                this.ComponentId = componentId;
                this.FirmwareBytes = firmwareBytes;
            }
        }

        /// <summary>
        /// Checks that the file is a readable zip containing Manifest.xml and returns the Version
        /// attribute of the manifest's root element, e.g. Version="2.1.0" gives Version 2.1.0; a
        /// missing or malformed attribute makes the Version constructor throw.
        /// </summary>
        public Version ValidateFirmwareZipPackage()
        {
            string path = Path.GetDirectoryName(zipFileName);
            string file = Path.GetFileName(zipFileName);
            string newPath = Path.Combine(path, "tempSysFileDec3500.zip");

            MoveFile(zipFileName, newPath);
            ZipFile archive = null;
            try
            {
            if (!Ionic.Zip.ZipFile.CheckZip(newPath))
            {
                throw new Exception("Invalid Zip File Provided");
            }
            archive = new ZipFile(newPath);
            if (!archive.ContainsEntry("Manifest.xml"))
            {
                throw new Exception("Firmware Package contains no manifest file.");
            }
            ZipEntry e = archive["Manifest.xml"];
            MemoryStream ms = new MemoryStream();
            e.Extract(ms);
            XmlDocument manifest = new XmlDocument();
            // With no resolver, any DTD or external entity the manifest refers to is not fetched.
            manifest.XmlResolver = null;
            manifest.LoadXml(Encoding.UTF8.GetString(ms.ToArray()));
            return new Version(manifest.DocumentElement.GetAttribute("Version"));
            }
            finally
            {
                if (archive != null) archive.Dispose(); // need to dispose after extraction
                MoveFile(newPath, zipFileName);
            }
        }

        private void ParsePackage()
        {
            UiFirmwareWindow.Entries.Clear(); // only needed in the apm603. The packages that are verified in the device are never added to the queue.
            UiFirmwareWindow.entry = null;
            string path = Path.GetDirectoryName(zipFileName);
            string file = Path.GetFileName(zipFileName);
            string newPath = Path.Combine(path, "tempSysFileDec3500.zip");

            MoveFile(zipFileName, newPath);
            ZipFile archive = null;
            try
            {
            archive = new ZipFile(newPath);
            ZipEntry e = archive["Manifest.xml"];
            MemoryStream ms = new MemoryStream();
            e.Extract(ms);
            XmlDocument manifest = new XmlDocument();
            manifest.XmlResolver = null;
            manifest.LoadXml(Encoding.UTF8.GetString(ms.ToArray()));
            
            // .//Firmware finds Firmware elements at any depth, in document order, which is the
            // order the non-primary components are queued in.
            XmlNodeList components = manifest.SelectNodes(".//Firmware");
            foreach (Object component in components)
            {
                XmlElement componentElement = component as XmlElement;
                String primary = componentElement.GetAttribute("IsPrimary");

                MemoryStream firmware = new MemoryStream();
                String fileName = componentElement.GetAttribute("FileName");
                archive[fileName].Extract(firmware); // memory stream is a bit too big
                byte[] fileBytes = firmware.GetBuffer();
                Array.Resize(ref fileBytes, (int)firmware.Length); // truncate to real piece we use. Done this way to avoid array copies
                // Only the exact string "True" marks the primary; "true", "1" or a missing
                // attribute send the component to the queue, where ComponentId must parse as 0 to
                // 65535 or UInt16.Parse throws.
                if (primary != "True")
                {
                    UInt16 componentId = UInt16.Parse(componentElement.GetAttribute("ComponentId"));
                    UiFirmwareWindow.Entries.Enqueue(new Brivetia.SiteTech.UI.PackageEntry(false, fileName, fileBytes, componentId));
                }
                else
                {
                    firmwareBytes = fileBytes;
                }
            }
            }
            finally
            {
                if (archive != null) archive.Dispose(); // need to dispose after extraction
                MoveFile(newPath, zipFileName);
            }
        }

        /// <summary>
        /// Copies then deletes; File.Copy is called without overwrite, so it throws IOException
        /// when newPath already exists.
        /// </summary>
        public void MoveFile(String zipFileName, String newPath)
        {
            File.Copy(zipFileName, newPath);
            File.Delete(zipFileName);
        }
    }
}
