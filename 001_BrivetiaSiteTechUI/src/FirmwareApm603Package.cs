/*
 * Reads the firmware version from an APM603 zip package without extracting the binary. The zip is
 * moved to a fixed temp name in the same folder, checked, its Manifest.xml is read, and it is
 * moved back.
 */
using System;
using System.IO;
using System.Text;
using Ionic.Zip;
using System.Xml;

namespace Brivetia.SiteTech.UI
{
    // Firmware package is a zip file that contains:
    // 1) Manifest.xml describing the version of the firmware
    // 2) binary file containing the firmware itself
    class FirmwareApm603Package
    {
        private String zipFileName;

        /// <summary>
        /// Only stores the path; nothing is read until ValidateFirmwareZipPackage runs.
        /// </summary>
        public FirmwareApm603Package(String zipFileName)
        {
            this.zipFileName = zipFileName;
        }

        public Version ValidateFirmwareZipPackage()
        {
            string path = Path.GetDirectoryName(zipFileName);
            string file = Path.GetFileName(zipFileName);
            string newPath = Path.Combine(path, "tempSysFileapm603.zip");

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
            manifest.XmlResolver = null;
            manifest.LoadXml(Encoding.UTF8.GetString(ms.ToArray()));

            // The version comes from the FirmwareVersion attribute of
            // /Manifest/Information/Version, e.g. FirmwareVersion="1.4.2" returns Version 1.4.2. A
            // missing element or attribute throws NullReferenceException here.
            XmlNode version = manifest.SelectSingleNode("/Manifest/Information/Version");

            string actualversion = version.Attributes["FirmwareVersion"].Value;

            return new Version(actualversion);
            }
            finally
            {
                if (archive != null) archive.Dispose(); // need to dispose after extraction
                MoveFile(newPath, zipFileName);
            }
        }

        /// <summary>
        /// File.Copy is called without overwrite, so it throws IOException if newPath exists; the
        /// temp name must be free on each call.
        /// </summary>
        public void MoveFile(String zipFileName, String newPath)
        {
            File.Copy(zipFileName, newPath);
            File.Delete(zipFileName);
        }
    }
}
