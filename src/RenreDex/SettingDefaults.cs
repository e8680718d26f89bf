/*
 * Holds the setting key names and a two-column table of defaults. Each row has a key in column 0
 * and its default string in column 1.
 */
using System.Windows.Forms;
namespace RenreDex
{
	public class SettingKeys
	{
		public const string PortNumber = "PortNumber";
		public const string IpAddress = "IpAddress";
		public const string CryptPassphrase = "Passphrase";
		public const string RemindersNotes = "RemindersNotes";
	}

	public class SettingDefaults
	{
		public static string[,] Values = new string[,] 
		{
			{
				SettingKeys.PortNumber,				"10200"
			},
			{
				SettingKeys.IpAddress,				"0.0.0.0"
			},
			{
				SettingKeys.CryptPassphrase,		"PASSPHRASE_PLACEHOLDER"
			}
		};
	}
}
