using System;
using System.IO;

namespace ComponentSpace.Dns
{
	/// <summary>
	/// Reads and writes values in network byte order (big-endian), as DNS messages carry them.
	/// </summary>
	public static class Bits
	{
		/// <summary>
		/// Read a 16-bit value in network byte order.
		/// </summary>
		/// <param name="reader">The reader positioned at the first byte of the value.</param>
		/// <returns>The value.</returns>
		public static ushort Read16(BinaryReader reader)
		{
			byte high = reader.ReadByte();
			byte low = reader.ReadByte();

			return (ushort)((high << 0x08) | low);
		}
	}
}
