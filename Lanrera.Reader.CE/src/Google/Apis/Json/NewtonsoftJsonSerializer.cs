using Newtonsoft.Json;
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace Google.Apis.Json
{
    /// <summary>A JSON serializer using the Newtonsoft library.</summary>
    // CA1710: The name of this type must end with Serializer
    [SuppressMessage(
        "Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix",
        Justification = "doesn't make sense in this case")]
    public class NewtonsoftJsonSerializer : IJsonSerializer, ISerializer
    {
        private static readonly JsonSerializer _jsonSerializer;

        /// <summary>
        /// The settings are built once and shared by the stream-based and string serialization calls, so dates go through
        /// the RFC 3339 converter and null members are left out of the output.
        /// </summary>
        static NewtonsoftJsonSerializer()
        {
            var settings = new JsonSerializerSettings();
            settings.Converters.Add(new RFC3339DateTimeConverter());
            settings.NullValueHandling = NullValueHandling.Ignore;
            _jsonSerializer = JsonSerializer.Create(settings);
        }

        static NewtonsoftJsonSerializer _instance;

        /// <summary>Gets the default JSON serializer instance for the Newtonsoft library.</summary>
        public static NewtonsoftJsonSerializer Instance
        {
            get { return _instance ?? (_instance = new NewtonsoftJsonSerializer()); }
        }

        /// <inheritdoc />
        public string Format { get { return "json"; } }

        /// <inheritdoc />
        public void Serialize(object obj, Stream target)
        {
            var writer = new StreamWriter(target);
            _jsonSerializer.Serialize(writer, obj);
            // The writer is flushed but not disposed. Disposing it would close the caller's
            // stream, and without the flush, buffered text would never reach that stream.
            writer.Flush();
        }

        /// <inheritdoc />
        public string Serialize(object obj)
        {
            using (var writer = new StringWriter())
            {
                _jsonSerializer.Serialize(writer, obj);
                return writer.ToString();
            }
        }

        /// <inheritdoc />
        public T Deserialize<T>(string input) =>
            JsonConvert.DeserializeObject<T>(input);

        /// <inheritdoc />
        public object Deserialize(string input, Type type) =>
            JsonConvert.DeserializeObject(input, type);

        /// <inheritdoc />
        public T Deserialize<T>(Stream input)
        {
            var jsonReader = new JsonTextReader(new StreamReader(input));
            return _jsonSerializer.Deserialize<T>(jsonReader);
        }
    }
}
