using System;
using System.IO;
using System.Text;

namespace ComponentSpace.Dns
{
	/// <summary>
	/// Represents a DNS name.
	/// </summary>
	public class DnsName
	{
		// Masks for decompressing compressed labels.
		const byte CompressionIndicator = 0xC0;
		/// <summary>
		/// A compression pointer takes two bytes: the two flag bits plus a 14-bit offset.
		/// </summary>
		const int OffsetLength = 0x02;

		const char LabelSeparator = '.';

		private string name;

		/// <summary>
		/// Read a label.
		/// </summary>
		/// <param name="bytes">The bytes containing the label.</param>
		/// <param name="index">The index of the first byte of the label.</param>
		/// <param name="count">The number of bytes to process.</param>
		/// <returns>The decoded label.</returns>
		private string ReadLabel(Byte[] bytes, ref int index, ref int count)
		{
			// The stream only exposes count bytes from index, so a length byte beyond that window
			// throws instead of reading further.
			using (BinaryReader reader = new BinaryReader(new MemoryStream(bytes, index, count)))
			{
				// Read the length of the label.
				int length = reader.ReadByte();
				// index and count move together, so the caller resumes at the next label.
				index++;
				count--;

				// A zero length byte ends the name, and null tells ReadName to stop.
				if (length == 0)
				{
					// Null label.
					return null;
				}

				index += length;
				count -= length;

				// Decode the label.
				return Encoding.ASCII.GetString(reader.ReadBytes(length));
			}
		}

		/// <summary>
		/// Read a compressed name.
		/// </summary>
		/// <param name="bytes">The bytes containing the compressed name.</param>
		/// <param name="index">The index of the first byte of the label.</param>
		/// <param name="count">The number of bytes to process.</param>
		/// <returns>The decoded name.</returns>
		private string ReadCompressedName(Byte[] bytes, ref int index, ref int count)
		{
			int offset;
			// Kept before index moves, because it bounds where the target name must end.
			int pointerIndex = index;

			// Read the offset to the name.
			using (BinaryReader reader = new BinaryReader(new MemoryStream(bytes, index, count)))
			{
				// Clear the compression indicators.
				offset = Bits.Read16(reader) & ~(CompressionIndicator << 0x08);
			}

			// The offset must refer to an earlier part of the message.
			if (offset < 0 || offset >= pointerIndex)
			{
				throw new InvalidDataException("The compressed name offset does not refer to an earlier part of the message.");
			}

			// The caller moves past only the two pointer bytes, never past the target name.
			index += OffsetLength;
			count -= OffsetLength;

			// Read the name pointed to by the offset, which must end before this pointer.
			int offsetCount = pointerIndex - offset;
			// The target is read through local copies, so the caller's index and count stay put.
			// Every jump goes strictly backward, so chained pointers cannot loop.
			return ReadName(bytes, ref offset, ref offsetCount);
		}

		/// <summary>
		/// Read a name.
		/// </summary>
		/// <param name="bytes">The bytes containing the compressed name.</param>
		/// <param name="index">The index of the first byte of the label.</param>
		/// <param name="count">The number of bytes to process.</param>
		/// <returns>The decoded name.</returns>
		private string ReadName(Byte[] bytes, ref int index, ref int count)
		{
			using (BinaryReader reader = new BinaryReader(new MemoryStream(bytes, index, count)))
			{
				StringBuilder result = new StringBuilder();

				bool compressed;

				do
				{
					// Check if compressed label.
					compressed = (bytes[index] & CompressionIndicator) != 0;

					// Read label, which may be compressed.
					string label;
					if (compressed)
					{
						// A pointer always ends the name, so the loop exits after appending its
						// text.
						label = ReadCompressedName(bytes, ref index, ref count);
					}
					else
					{
						label = ReadLabel(bytes, ref index, ref count);
					}

					if (label == null)
					{
						// Terminating null label.
						break;
					}

					// Build the name.
					if (result.Length != 0)
					{
						result.Append(LabelSeparator);
					}

					result.Append(label);
				}
				while (!compressed);

				// A name that starts with a zero byte comes back as an empty string.
				return result.ToString();
			}
		}

		/// <summary>
		/// Class constructor.
		/// </summary>
		public DnsName()
		{
		}

		/// <summary>
		/// Class constructor that populates the name.
		/// </summary>
		/// <param name="name">The name. </param>
		public DnsName(string name)
		{
			this.name = name;
		}

		/// <summary>
		/// Class constructor that populates the name from a byte array.
		/// </summary>
		/// <param name="bytes">The bytes containing the name.</param>
		/// <param name="index">The index of the first byte of the name.</param>
		/// <param name="count">The number of bytes to process.</param>
		public DnsName(Byte[] bytes, ref int index, ref int count)
		{
			name = ReadName(bytes, ref index, ref count);
		}

		/// <summary>
		/// Gets or sets the DNS name.
		/// </summary>
		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		/// <summary>
		/// Convert the DNS name to a byte buffer. Note that name compression is not applied.
		/// </summary>
		/// <returns>The byte buffer.</returns>
		public byte[] ToByteArray()
		{
			// Split the name into labels.
			string[] labels = name.Split(new char[] { LabelSeparator }, StringSplitOptions.RemoveEmptyEntries);

			// Calculate the buffer length by summing all label lengths.
			int length = 0;
			foreach (string label in labels)
			{
				length += label.Length + 1;
			}

			// Add null label.
			length += 1;

			// Fill the buffer with the name.
			byte[] bytes = new byte[length];
			using (BinaryWriter writer = new BinaryWriter(new MemoryStream(bytes)))
			{
				foreach (string label in labels)
				{
					writer.Write((byte)label.Length);
					writer.Write(Encoding.ASCII.GetBytes(label));
				}

				// This zero length byte ends the name, matching what ReadLabel treats as the end.
				writer.Write((byte)0);
			}

			return bytes;
		}

		/// <summary>
		/// Convert the DNS name to a string.
		/// </summary>
		/// <returns>The string.</returns>
		public override string ToString()
		{
			return name;
		}
	}
}
