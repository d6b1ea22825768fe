using EldaVio.Shared.Globals;
using Xunit;

namespace EldaVio.Tests.Helpers
{
    public class PayloadEncodingTests
    {
        [Fact]
        public void PayloadSurvivesEncodingAndDecoding()
        {
            string payload = "<TaskGuid>5f0c</TaskGuid><Notes>ממתין ללקוח &amp; more</Notes>";

            string encoded = payload.Base64Encode();
            Assert.DoesNotContain("<", encoded);
            Assert.Equal(payload, encoded.DecodeData());
            Assert.Equal(System.Text.Encoding.UTF8.GetBytes(payload), MyUtils.Base64Decode(encoded));
        }

        [Fact]
        public void DataTagOfAReplyIsDecodedToItsXml()
        {
            string reply = "<MsgType>6A</MsgType><Data>" + "<DevIP>0a1b2c</DevIP>".Base64Encode() + "</Data>";

            Assert.Equal("0a1b2c", reply.GetXMLTagValue("Data").DecodeData().GetXMLTagValue("DevIP"));
            Assert.Null("<MsgType>CC</MsgType>".GetXMLTagValue("Data").DecodeData());
        }
    }
}
