/*
 * Writes union values as a JSON object holding a "Case" name plus, when the case has fields, a
 * "Fields" array, and reads that shape back. Both directions look up a Union description per type
 * in UnionCache, which builds it once with CreateUnion. TagReader gives a value's case tag,
 * FieldReader returns its field values, and Constructor builds an instance from field values.
 * Reading finds the case by name, maps "true" and "false" to tags 1 and 0, and falls back to
 * treating Case as a position in Cases.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Utilities;

namespace Newtonsoft.Json.Converters
{
    public partial class DiscriminatedUnionConverter : JsonConverter
    {
        static readonly ThreadSafeStore<Type, Union> UnionCache = new ThreadSafeStore<Type, Union>(CreateUnion);
        static readonly ThreadSafeStore<Type, Type> UnderlyingTypeCache = new ThreadSafeStore<Type, Type>(t => t.GetUnderlyingType());

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            Union union = UnionCache.Get(value.GetType());
            int tag = (int)union.TagReader.Invoke(value);
            UnionCase unionCase = union.Cases.SingleOrDefault(c => c.Tag == tag);

            string caseName = unionCase?.Name ?? tag.ToString(CultureInfo.InvariantCulture);

            writer.WriteStartObject();
            writer.WritePropertyName("Case");
            writer.WriteValue(caseName);

            // Unknown tags and cases without fields produce only {"Case": ...}, with no "Fields"
            // property.
            if (unionCase != null && unionCase.Fields.Length > 0)
            {
                var fields = (object[])unionCase.FieldReader.Invoke(value);

                writer.WritePropertyName("Fields");
                writer.WriteStartArray();

                foreach (object field in fields)
                {
                    serializer.Serialize(writer, field);
                }

                writer.WriteEndArray();
            }

            writer.WriteEndObject();
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            var obj = JObject.Load(reader);

            Union union = UnionCache.Get(objectType);

            string caseName = (string)obj["Case"];

            Predicate<UnionCase> casePredicate;

            // The comparison ignores letter case, so "True" or "FALSE" also select tags 1 and 0.
            if (string.Equals(caseName, "true", StringComparison.OrdinalIgnoreCase))
            {
                casePredicate = c => c.Tag == 1;
            }
            else if (string.Equals(caseName, "false", StringComparison.OrdinalIgnoreCase))
            {
                casePredicate = c => c.Tag == 0;
            }
            else
            {
                casePredicate = c => c.Name == caseName;
            }

            // If no case matches, the Case token is cast to int and used as an index into Cases;
            // "Case": 2 picks the third entry, and ElementAtOrDefault yields null when the index
            // is past the end.
            UnionCase unionCase = union.Cases.SingleOrDefault(c => casePredicate(c)) ?? union.Cases.ElementAtOrDefault((int)obj["Case"]);

            JToken fields = obj["Fields"];
            if (fields == null)
            {
                // With no "Fields" property, the constructor is invoked with no arguments.
                return unionCase.Constructor.Invoke();
            }
            var array = fields as JArray;
            if (array != null)
            {
                // Array elements pair with Fields by position, each converted to that property's
                // type through the serializer.
                return unionCase.Constructor.Invoke(array.Select((e, i) => e.ToObject(unionCase.Fields[i].PropertyType, serializer)).ToArray());
            }
            else
            {
                // A "Fields" value that is not an array is taken as the only argument and
                // converted to the first field's type.
                return unionCase.Constructor.Invoke(new[] { fields.ToObject(unionCase.Fields[0].PropertyType, serializer) });
            }
        }

        public override bool CanConvert(Type objectType)
        {
            // Every type is accepted.
            return true;
        }

        internal class Union
        {
            public List<UnionCase> Cases;

            private FSharpFunction required_table;
            /// <summary>
            /// TagReader reads and writes the required_table field.
            /// </summary>
            public FSharpFunction TagReader
            {
                get { return required_table; }
                set { required_table = value; }
            }
        }

        internal class UnionCase
        {
            public int Tag;
            public string Name;
            public PropertyInfo[] Fields;
            public FSharpFunction FieldReader;
            public FSharpFunction Constructor;
        }
    }
}
