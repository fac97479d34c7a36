/*
 * Reads and writes a single Calibrated flag in a "Name=Value" text file. Load keeps the default,
 * false, when the file or the line is missing.
 */
using System;
using System.IO;

namespace ZalleNo
{
	/// <summary>
	/// The program's saved settings, one "Name=Value" line each.
	/// </summary>
	public class CfgSettings
	{
		public bool Calibrated { get; set; }

		public static CfgSettings Load(string fileName)
		{
			CfgSettings settings = new CfgSettings();

			if (File.Exists(fileName))
			{
				foreach (string line in File.ReadAllLines(fileName))
				{
					string[] item = line.Split('=');
					// Lines with other names or an extra '=' are skipped. A value
					// Convert.ToBoolean rejects throws FormatException.
					if (item.Length == 2 && item[0].Trim() == "Calibrated")
						settings.Calibrated = Convert.ToBoolean(item[1].Trim());
				}
			}
			return settings;
		}

		public void Save(string fileName)
		{
			// Rewrites the whole file, so only the Calibrated line remains.
			File.WriteAllText(fileName, "Calibrated=" + Calibrated + Environment.NewLine);
		}
	}
}
