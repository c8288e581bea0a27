/*
 * Loads a firmware zip package and turns it into queued firmware images. The constructor stores
 * the path and parses at once, so Entries is filled before any other member is called. Parsing
 * takes one of two routes: a path containing ".apm603-fw" becomes a single in-memory copy of the
 * whole archive, and any other path is read through its Manifest.xml, one image per Firmware
 * element. The two validate methods reopen the archive on their own, read a manifest and return
 * its version without touching Entries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

using Ionic.Zip;

namespace Brivetia.SiteTech.UI
{
    public class FirmwarePackage
    {
        private readonly string zipFileName;
        /// <summary>
        /// Filled in document order of the manifest's Firmware elements, so dequeuing gives images
        /// in that order.
        /// </summary>
        public Queue<PackageEntry> Entries = new Queue<PackageEntry>();

        public FirmwarePackage(string zipFileName)
        {
            this.zipFileName = zipFileName;
            // Because parsing runs here, an unreadable archive or a bad manifest throws from
            // construction.
            ParsePackage();
        }

        public Version ValidateFirmwareZipPackage()
        {
            if (!ZipFile.CheckZip(zipFileName))
            {
                throw new Exception("Invalid Zip File Provided");
            }
            using (ZipFile zFile = new ZipFile(zipFileName))
            {
                if (!zFile.ContainsEntry("Manifest.xml"))
                {
                    throw new Exception("Firmware Package contains no manifest file.");
                }
                ZipEntry manEntry = zFile["Manifest.xml"];
                MemoryStream b = new MemoryStream();
                manEntry.Extract(b);
                XmlDocument manDoc = new XmlDocument();
                manDoc.LoadXml(Encoding.UTF8.GetString(b.ToArray()));
                return new Version(manDoc.DocumentElement.GetAttribute("Version"));
            }
        }

        /// <summary>
        /// Looks for a lower-case "manifest.xml" and reads FirmwareVersion from Version elements at
        /// any depth.
        /// </summary>
        public Version ValidateNextGenFirmwarePackage()
        {
            if (!ZipFile.CheckZip(zipFileName))
            {
                throw new Exception("Invalid Zip File Provided");
            }
            using (ZipFile zFile = new ZipFile(zipFileName))
            {
                if (!zFile.ContainsEntry("manifest.xml"))
                {
                    throw new Exception("Firmware Package contains no manifest file.");
                }
                ZipEntry manEntry = zFile["manifest.xml"];
                MemoryStream b = new MemoryStream();
                manEntry.Extract(b);
                XmlDocument manDoc = new XmlDocument();
                string str = Encoding.UTF8.GetString(b.ToArray());
                manDoc.LoadXml(str);
                XmlNodeList versionNodes = manDoc.DocumentElement.SelectNodes(".//Version");
                string fwVersion = "";
                // Each pass overwrites fwVersion, so with two Version elements the last one in
                // document order wins.
                foreach (object obj in versionNodes)
                {
                    XmlElement element = obj as XmlElement;
                    fwVersion = element.GetAttribute("FirmwareVersion");
                }
                return new Version(fwVersion);
            }
        }

        private void ParsePackage()
        {
            // No manifest is read on this route; the entry is not primary, has ComponentId 0 and
            // uses the full path as FileName.
            if (zipFileName.Contains(".apm603-fw"))
            {
                using (ZipFile zFile = new ZipFile(zipFileName))
                {
                    var b = new MemoryStream();
                    zFile.Save(b);
                    var bytes = b.GetBuffer();
                    // GetBuffer returns the stream's whole internal array, which can be longer than
                    // the data written, so it is trimmed to Length.
                    Array.Resize(ref bytes, (int)b.Length);
                    Entries.Enqueue(new PackageEntry(zipFileName, bytes));
                    return;
                }
            }

            using (ZipFile zFile = new ZipFile(zipFileName))
            {
                ZipEntry manEntry = zFile["Manifest.xml"];
                MemoryStream b = new MemoryStream();
                manEntry.Extract(b);
                XmlDocument manDoc = new XmlDocument();
                manDoc.LoadXml(Encoding.UTF8.GetString(b.ToArray()));
                // Finds Firmware elements at any depth, not only children of the root.
                XmlNodeList fwNodes = manDoc.SelectNodes(".//Firmware");
                foreach (object obj in fwNodes)
                {
                    XmlElement element = obj as XmlElement;
                    string str = element.GetAttribute("IsPrimary");
                    MemoryStream b2 = new MemoryStream();
                    string str2 = element.GetAttribute("FileName");
                    // The FileName attribute must match an entry name in the archive.
                    zFile[str2].Extract(b2);
                    byte[] buffer = b2.GetBuffer();
                    Array.Resize(ref buffer, (int)b2.Length);
                    // Only the exact text "True" marks a primary image; "true" or a missing
                    // attribute falls to the component branch.
                    if (str != "True")
                    {
                        // A missing ComponentId or a value above 65535, such as "70000", makes
                        // ushort.Parse throw.
                        var componentId = ushort.Parse(element.GetAttribute("ComponentId"));
                        Entries.Enqueue(new PackageEntry(false, str2, buffer, componentId));
                    }
                    else
                    {
                        Entries.Enqueue(new PackageEntry(true, str2, buffer));
                    }
                }
            }
        }

        public class PackageEntry
        {
            public bool IsPrimary;
            public ushort ComponentId;
            public byte[] FirmwareBytes;
            public string FileName = "";

            public PackageEntry(bool isPrimary, string fileName, byte[] firmwareBytes, ushort componentId = 0)
            {
                this.IsPrimary = isPrimary;
                this.FileName = fileName;
                this.ComponentId = componentId;
                this.FirmwareBytes = firmwareBytes;
            }

            /// <summary>
            /// IsPrimary keeps its default of false here.
            /// </summary>
            public PackageEntry(string fileName, byte[] firmwareBytes, ushort componentId = 0)
            {
                this.FileName = fileName;
                this.ComponentId = componentId;
                this.FirmwareBytes = firmwareBytes;
            }
        }
    }
}
