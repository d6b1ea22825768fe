using Com.Lorbevel.Core;
using Com.Lorbevel.Documentreader.Api;
using Com.Lorbevel.Documentreader.Api.Completions;
using Com.Lorbevel.Documentreader.Api.Errors;
using Org.Json;
using Xunit;

namespace EldaVio.Tests.Bindings
{
    public class DocumentReaderBindingTests
    {
        [Fact]
        public void ValuesSetThroughBindingPropertiesReadBackFromTheJavaObject()
        {
            var certificate = new PKDCertificate { ResourceType = 3, BinaryData = new byte[] { 1, 2, 3 } };
            Assert.Equal(3, certificate.ResourceType);
            Assert.Equal(new byte[] { 1, 2, 3 }, certificate.BinaryData);

            // The blur settings are set this way once the reader is initialised.
            DocumentReader.Instance().ProcessParams().CustomParams = new JSONObject("{\"dePersonalize\": [{\"allTextFields\":true}]}");
            Assert.Equal("{\"dePersonalize\":[{\"allTextFields\":true}]}", DocumentReader.Instance().ProcessParams().CustomParams.ToString());
        }

        [Fact]
        public void InitializeReaderRefusesTheLicenceThroughTheCompletion()
        {
            var completion = new InitCompletion();

            DocumentReader.Instance().InitializeReader(null, new byte[] { 1, 2, 3 }, completion);

            Assert.True(completion.Called);
            Assert.False(completion.Success);
            Assert.IsType<DocumentReaderException>(completion.Error);
            Assert.False(string.IsNullOrEmpty(completion.Error.Message));
        }

        class InitCompletion : Java.Lang.Object, IDocumentReaderInitCompletion
        {
            public bool Called, Success;
            public DocumentReaderException Error;

            public void OnInitCompleted(bool success, DocumentReaderException error)
            {
                Called = true;
                Success = success;
                Error = error;
            }
        }
    }
}
