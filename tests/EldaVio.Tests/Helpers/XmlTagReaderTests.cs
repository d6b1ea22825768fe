using EldaVio.Shared.Globals;
using Xunit;

namespace EldaVio.Tests.Helpers
{
    public class XmlTagReaderTests
    {
        private const string ConfigReply =
            "<Config><CMID>Droid:abc</CMID><HomePois><HomePoi><X>34.78</X><Y>32.08</Y></HomePoi>" +
            "<HomePoi><X>35.21</X><Y>31.77</Y></HomePoi></HomePois><Empty></Empty></Config>";

        [Fact]
        public void PresentTagGivesItsTextAsWritten()
        {
            Assert.Equal("Droid:abc", ConfigReply.GetXMLTagValue("CMID"));
            Assert.Equal(string.Empty, MyUtils.GetXMLTagValue(ConfigReply, "Empty"));
            Assert.Equal("a &amp; b", "<Name>a &amp; b</Name>".GetXMLTagValue("Name"));
        }

        [Fact]
        public void AbsentTagAndMissingTextGiveNull()
        {
            Assert.Null(ConfigReply.GetXMLTagValue("EmergencyCallCenter"));
            Assert.Null("<Open>no end".GetXMLTagValue("Open"));
            Assert.Null(((string)null).GetXMLTagValue("Data"));
        }

        [Fact]
        public void NestedTagGivesItsInnerXmlAndRepeatedTagsTheFirst()
        {
            string pois = ConfigReply.GetXMLTagValue("HomePois");
            Assert.StartsWith("<HomePoi><X>34.78</X>", pois);

            string firstPoi = pois.GetXMLTagValue("HomePoi");
            Assert.Equal("<X>34.78</X><Y>32.08</Y>", firstPoi);
            Assert.Equal("32.08", firstPoi.GetXMLTagValue("Y"));

            // The config parser walks a list by cutting after each closing tag.
            string rest = pois.Substring(pois.IndexOf("</HomePoi>") + 1);
            Assert.Equal("35.21", rest.GetXMLTagValue("HomePoi").GetXMLTagValue("X"));
        }
    }
}
