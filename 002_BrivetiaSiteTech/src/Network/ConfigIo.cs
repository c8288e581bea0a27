namespace Brivetia.SiteTech.Network
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Text;
	using Identifiers;

	/// <summary>
	/// Configuration Util parsing class - This class parses configuration util files (csv-Comma Separated Values)
	/// </summary>
	public class ConfigIoRec
	{
		/// <summary>
		/// Gets or Sets File line in process of parsing and updation.
		/// </summary>
		public int LineNo { get; set; }

		/// <summary>
		/// Gets or Sets csv cell row related to event.  For ex. 10.
		/// </summary>
		public string Prog { get; set; }

		/// <summary>
		/// Gets or Sets csv cell row related to state.  For ex. 3
		/// </summary>
		public string[] Args { get; set; }

		/// <summary>
		/// Gets or Sets csv cell column related to Operator Type.  For ex.31, =
		/// </summary>
		public string Op { get; set; }

		/// <summary>
		/// Gets or Sets csv cell rows to represent Ready row that represents Device State.
		/// </summary>
		public bool Create { get; set; }

		public string Dst { get; set; }
	}

	/// <summary>
	/// Configuration Util parsing csv file.
	/// </summary>
	public class ConfigIoCsv
	{
		public List<ConfigIoRec> Records = new List<ConfigIoRec>();

		public string MetaDataRow1 = "*metadata*\n";
		public string MetaDataRow2 = "Attribute,Value\n";
		public string MetaDataRow3 = "cfg-io-csv-ver,1\n";
		public string MetaDataRow4 = "\n";
		public string MetaDataRow5 = "*cfg-io*\n";

		public string ColumnsRow = "Program,Args,Op,Create,Dst\n";

		public static ConfigIoCsv Read(StreamReader reader)
		{
			var csvobj = new ConfigIoCsv();
			var fileLines = new List<string>(); //All the lines in csv file as a list.

			// Read the file from the beginning.
			reader.BaseStream.Position = 0;
			
			while (!reader.EndOfStream)
			{
				string curline = reader.ReadLine();
				fileLines.Add(curline);
			}
			if (fileLines.Count > 6)
			{
				for (int i = 6; i < fileLines.Count; i++)
				{
					var record = new ConfigIoRec();
					
					record.LineNo = i;

					//Split based on commas.
					string[] tokens = fileLines[i].Split(',');
					record.Prog = tokens[0].Trim();
					record.Args = tokens[1].Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToArray();
					record.Op = tokens[2].Trim();
					bool create;
					bool.TryParse(tokens[3].Trim(), out create);
					record.Create = create;
					record.Dst = tokens[4].Trim();

					csvobj.Records.Add(record);
				}
			}
			return csvobj;
		}

		/// <summary>
		/// Write all the events into csv file.
		/// </summary>
		/// <param name="device">The brivetia device</param>
		/// <param name="cfgRecs">Configuration data list</param>
		/// <param name="fileName">A csv file name to save configuration data</param>
		/// <param name="callBack">Call call back action for asynchronous process</param>
		/// <returns>True if config data successfully imported to device, else false.</returns>
		public static bool WriteToConfigIoCsv(Device device, List<ConfigIoRec> cfgRecs, string fileName, CancelableAsyncCallback callBack)
		{
			bool successStatus = false;
			var csvobj = new ConfigIoCsv();
			csvobj.Records = cfgRecs;

			var fileStream = new MemoryStream();
			
			// Headers
			var fileLines = new StringBuilder();
			fileLines.Append(csvobj.MetaDataRow1);
			fileLines.Append(csvobj.MetaDataRow2);
			fileLines.Append(csvobj.MetaDataRow3);
			fileLines.Append(csvobj.MetaDataRow4);
			fileLines.Append(csvobj.MetaDataRow5);
			fileLines.Append(csvobj.ColumnsRow);
			foreach (var cfg in cfgRecs)
			{
				string arguments = "";
				int arguLength = cfg.Args.Count();
				if (arguLength > 1)
				{
					for (int i = 0; i < arguLength; i++)
					{
						if (i == arguLength - 1)
						{
							arguments = arguments + cfg.Args[i];
						}
						else
						{
							arguments = arguments + cfg.Args[i] + " ";
						}
					}
				}
				else if (arguLength == 1)
				{
					arguments = cfg.Args[0];
				}
				if (cfg.Op == "Above")
				{
					cfg.Op = "Gt";
				}
				else if (cfg.Op == "Below")
				{
					cfg.Op = "Lt";
				}
				var line = string.Format("{0},{1},{2},{3},{4}",cfg.Prog, arguments, cfg.Op, cfg.Create, cfg.Dst);
				line += "\n";
				fileLines.Append(line);
				successStatus = true;
			}
			fileStream.Write(Encoding.ASCII.GetBytes(fileLines.ToString()), 0, Encoding.ASCII.GetByteCount(fileLines.ToString()));

			{
				var importAsyncResult = device.Import(fileStream, callBack, null, Import.CfgIo);
				if (importAsyncResult.Error == null)
				{
					successStatus = true;
				}
				else
				{
					successStatus = false;
				}
				return successStatus;
			}
		}
	}
}
