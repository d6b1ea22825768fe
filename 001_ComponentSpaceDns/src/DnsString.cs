using System;
using System.IO;
using System.Text;

namespace ComponentSpace.Dns
{
	/// <summary>
	/// Represents a DNS string.
	/// </summary>
	public class DnsString
	{
		private string text;

		/// <summary>
		/// Read a string.
		/// </summary>
		/// <param name="bytes">The bytes containing the string.</param>
		/// <param name="index">The index of the first byte of the string.</param>
		/// <param name="count">The number of bytes to process.</param>
		/// <returns>The decoded label.</returns>
		private string ReadString(Byte[] bytes, ref int index, ref int count)
		{
			// With nothing left to read, return null and leave index and count unchanged.
			if (count == 0)
			{
				return null;
			}

			// The stream is limited to count bytes from index, so a missing length byte throws.
			using (BinaryReader reader = new BinaryReader(new MemoryStream(bytes, index, count)))
			{
				// Read the length of the string.
				int length = reader.ReadByte();
				// Step past the length byte so the caller resumes after this string.
				index++;
				count--;

				// An empty string decodes to null. ToByteArray writes null as a single zero byte,
				// so both encode the same way.
				if (length == 0)
				{
					return null;
				}

				// Advance past the text before decoding, so index lands on whatever follows.
				index += length;
				count -= length;

				// Decode the string.
				return Encoding.ASCII.GetString(reader.ReadBytes(length));
			}
		}

		/// <summary>
		/// Class constructor.
		/// </summary>
		public DnsString()
		{
		}

		/// <summary>
		/// Class constructor that populates the text string.
		/// </summary>
		/// <param name="text">The string. </param>
		public DnsString(string text)
		{
			this.text = text;
		}

		/// <summary>
		/// Class constructor that populates the string from a byte array.
		/// </summary>
		/// <param name="bytes">The bytes containing the string.</param>
		/// <param name="index">The index of the first byte of the string.</param>
		/// <param name="count">The number of bytes to process.</param>
		public DnsString(Byte[] bytes, ref int index, ref int count)
		{
			text = ReadString(bytes, ref index, ref count);
		}

		/// <summary>
		/// Gets or sets the string.
		/// </summary>
		public string Text
		{
			get
			{
				return text;
			}
			set
			{
				text = value;
			}
		}

		/// <summary>
		/// Convert the DNS string to a byte buffer.
		/// </summary>
		/// <returns>The byte buffer.</returns>
		public byte[] ToByteArray()
		{
			// Calculate the buffer length.
			int length = 1;

			// One length byte plus one ASCII byte per character, so "v=1" needs 4 bytes and null
			// needs 1.
			if (text != null)
			{
				if (text.Length > 255)
				{
					throw new InvalidOperationException("A DNS string cannot exceed 255 characters.");
				}

				length += text.Length;
			}

			// Fill the buffer with the string.
			byte[] bytes = new byte[length];
			using (BinaryWriter writer = new BinaryWriter(new MemoryStream(bytes)))
			{
				if (text != null)
				{
					writer.Write((byte)text.Length);
					writer.Write(Encoding.ASCII.GetBytes(text));
				}
				else
				{
					// Null text is written as a lone zero length byte.
					writer.Write((byte)0);
				}
			}

			return bytes;
		}

		/// <summary>
		/// Convert the DNS string to a string.
		/// </summary>
		/// <returns>The string.</returns>
		public override string ToString()
		{
			return text;
		}
	}
}
