// Stand-in for Xamarin.Forms.Platform.Android's property store: Application.Properties kept in a file of the app's folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using System.Xml;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    public class Deserializer : IDeserializer
    {
        private const string StoreName = "PropertyStore.forms";

        private static string StorePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), StoreName);

        public Task<IDictionary<string, object>> DeserializePropertiesAsync()
        {
            return Task.Run(() =>
            {
                if (!File.Exists(StorePath))
                    return null;
                try
                {
                    using (var stream = File.OpenRead(StorePath))
                    using (var reader = XmlDictionaryReader.CreateBinaryReader(stream, XmlDictionaryReaderQuotas.Max))
                    {
                        var serializer = new DataContractSerializer(typeof(Dictionary<string, object>));
                        return (IDictionary<string, object>)serializer.ReadObject(reader);
                    }
                }
                catch (Exception ex) when (ex is SerializationException || ex is XmlException)
                {
                    return null;
                }
            });
        }

        public Task SerializePropertiesAsync(IDictionary<string, object> properties)
        {
            var copy = new Dictionary<string, object>(properties);
            return Task.Run(() =>
            {
                Directory.CreateDirectory(Path.GetDirectoryName(StorePath));
                var temp = StorePath + ".tmp";
                using (var stream = File.Create(temp))
                using (var writer = XmlDictionaryWriter.CreateBinaryWriter(stream))
                {
                    var serializer = new DataContractSerializer(typeof(Dictionary<string, object>));
                    serializer.WriteObject(writer, copy);
                }
                File.Move(temp, StorePath, true);
            });
        }
    }
}
