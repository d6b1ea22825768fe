/*
 * Holds a key and a folder name as two plain settable strings.
 */
namespace EldaVio.Shared.DataModels
{
	public class DropBoxSettings
	{
		public string Key { get; set; }
		public string Folder { get; set; }
	}
}
