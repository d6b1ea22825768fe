using System.IO;
using System.Linq;
using ComponentSpace.Dns;
using Xunit;

namespace EldaVio.Tests.Dns
{
    public class DnsNameTests
    {
        [Fact]
        public void NameIsWrittenAndReadBackAndACompressedNameFollowsItsPointer()
        {
            byte[] first = new DnsName("www.example.com").ToByteArray();
            // A second name that is only a pointer to "example.com" at offset 4 of the message.
            byte[] message = first.Concat(new byte[] { 0xC0, 0x04 }).ToArray();

            int index = 0, count = message.Length;
            Assert.Equal("www.example.com", new DnsName(message, ref index, ref count).Name);
            Assert.Equal(first.Length, index);

            Assert.Equal("example.com", new DnsName(message, ref index, ref count).Name);
            Assert.Equal(message.Length, index);
            Assert.Equal(0, count);
        }

        [Fact]
        public void NameEndingInADotEndsWithOneZeroByteSoTheStringAfterItReadsBack()
        {
            byte[] message = new DnsName("mail.example.com.").ToByteArray()
                .Concat(new DnsString("v=spf1 -all").ToByteArray()).ToArray();

            int index = 0, count = message.Length;
            Assert.Equal("mail.example.com", new DnsName(message, ref index, ref count).Name);
            Assert.Equal("v=spf1 -all", new DnsString(message, ref index, ref count).Text);
        }

        [Fact]
        public void PointerThatDoesNotPointBackIntoTheMessageIsRefused()
        {
            // The pointer at offset 0 names offset 5, which is not an earlier part of the message.
            byte[] message = { 0xC0, 0x05, 0x03, (byte)'c', (byte)'o', (byte)'m', 0x00 };

            int index = 0, count = message.Length;
            Assert.Throws<InvalidDataException>(() => new DnsName(message, ref index, ref count));
        }
    }
}
