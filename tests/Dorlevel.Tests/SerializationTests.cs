/*
 * Exercises the NSerializer variants, the older helpers and the toolkit serializer with round
 * trips on small sample types. Sample has a private field set only through a constructor, so
 * whether Secret comes back shows how a format treats non-public state. Two tests change
 * process-wide state. One sets the JSONLight binder and restores it in finally. The other
 * registers a base type that stays registered, which is why its two types serve no other test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Dorlevel.Framework.Utils;
using Dorlevel.Framework.Utils.Serialization;
using Dorlevel.Framework.Utils.Serialization.Binders;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Dorlevel.Tests
{
    public class SerializationTests
    {
        [Serializable]
        public class Sample
        {
            /// <summary>
            /// Exposed read-only through Secret; only serializers that write private fields bring
            /// it back.
            /// </summary>
            private string _secret;

            /// <summary>
            /// Lets serializers that build objects through a parameterless constructor create a
            /// Sample.
            /// </summary>
            public Sample() { }

            public Sample(string secret) { _secret = secret; }

            public string Name { get; set; }
            public int Count { get; set; }
            public List<string> Tags { get; set; }
            /// <summary>
            /// A Type-valued property, used to check how type objects are written to JSON.
            /// </summary>
            public Type Kind { get; set; }

            public string Secret { get { return _secret; } }
        }

        [Serializable]
        public class BaseEntity
        {
            public string Name;
        }

        [Serializable]
        public class DerivedEntity : BaseEntity
        {
        }

        /// <summary>
        /// Has no Serializable attribute, so binary serialization of it fails.
        /// </summary>
        public class RenamedSample
        {
            public string Name { get; set; }
        }

        /// <summary>
        /// The explicit contract namespace shows up in the serialized text checked below.
        /// </summary>
        [DataContract(Name = "contract", Namespace = "http://tests.example/")]
        public class Contract
        {
            [DataMember(Name = "text")]
            public string Text { get; set; }

            [DataMember(Name = "values")]
            public int[] Values { get; set; }
        }

        private static Sample NewSample()
        {
            return new Sample("gizli") { Name = "Çağrı", Count = 3, Tags = new List<string> { "a", "b" } };
        }

        [Fact]
        public void BinaryRoundTripKeepsEveryByte()
        {
            // Serialize returns text rather than bytes. The round trip also keeps non-ASCII
            // characters intact.
            var text = NSerializer.Binary.Serialize(NewSample());
            var back = NSerializer.Binary.Deserialize<Sample>(text);

            Assert.Equal("Çağrı", back.Name);
            Assert.Equal(3, back.Count);
            Assert.Equal(new[] { "a", "b" }, back.Tags);
            // The binary formatter writes fields, so the private field comes back too.
            Assert.Equal("gizli", back.Secret);
            // The untyped Deserialize rebuilds the original type from the type information stored
            // in the text.
            Assert.IsType<Sample>(NSerializer.Binary.Deserialize(text));
        }

        [Fact]
        public void JsonSerializersDifferInTypeNamesAndPrivateMembers()
        {
            // JSON: type names and non-public members
            var json = NSerializer.JSON.Serialize(NewSample());
            Assert.Contains("\"$type\"", json);
            Assert.Contains("_secret", json);
            // The cast works because $type lets the untyped read build a Sample.
            var full = (Sample)NSerializer.JSON.Deserialize(json);
            Assert.Equal("Çağrı", full.Name);
            Assert.Equal("gizli", full.Secret);

            // JSONLight: type names, public members only
            var light = NSerializer.JSONLight.Serialize(NewSample());
            Assert.Contains("\"$type\"", light);
            // The private field is left out, so Secret would be null after a JSONLight round trip.
            Assert.DoesNotContain("_secret", light);
            Assert.Equal(new[] { "a", "b" }, ((Sample)NSerializer.JSONLight.Deserialize(light)).Tags);

            // JSONSimple: no type names, so the untyped read gives a JObject
            var simple = NSerializer.JSONSimple.Serialize(NewSample());
            Assert.DoesNotContain("$type", simple);
            Assert.IsType<JObject>(NSerializer.JSONSimple.Deserialize(simple));
            // The generic read still maps properties onto the given type.
            Assert.Equal(3, NSerializer.JSONSimple.Deserialize<Sample>(simple).Count);
        }

        [Fact]
        public void BsonRoundTrip()
        {
            var text = NSerializer.BSON.Serialize(NewSample());
            var back = NSerializer.BSON.Deserialize<Sample>(text);

            Assert.Equal("Çağrı", back.Name);
            Assert.Equal(new[] { "a", "b" }, back.Tags);
        }

        [Fact]
        public void DataContractSerializesOnlyThroughGenericMethods()
        {
            var text = NSerializer.DC.Serialize(new Contract { Text = "metin", Values = new[] { 1, 2 } });
            Assert.Contains("http://tests.example/", text);

            var back = NSerializer.DC.Deserialize<Contract>(text);
            Assert.Equal("metin", back.Text);
            Assert.Equal(new[] { 1, 2 }, back.Values);

            // A null object serializes to an empty string, and empty text deserializes to null.
            Assert.Equal(string.Empty, NSerializer.DC.Serialize<Contract>(null));
            Assert.Null(NSerializer.DC.Deserialize<Contract>(string.Empty));
            // The object-typed Serialize raises MethodAccessException and the untyped Deserialize
            // raises NotSupportedException, so the contract type must be given as a generic
            // argument.
            Assert.Throws<MethodAccessException>(() => NSerializer.DC.Serialize((object)back));
            Assert.Throws<NotSupportedException>(() => NSerializer.DC.Deserialize(text));
        }

        [Fact]
        public void JsonBinderMapsTypeNameToAnotherType()
        {
            var json = NSerializer.JSONLight.Serialize(new Sample { Name = "eski" });
            // DefaultBinder is shared by every JSONLight call, so it is reset in finally;
            // otherwise later reads would map Sample to the other type.
            NSerializer.JSONLight.DefaultBinder = new JsonNSBinder(new JsonNSBindingDef
            {
                FromAssembly = typeof(Sample).Assembly.GetName().Name,
                FromType = typeof(Sample).FullName,
                ToType = typeof(RenamedSample)
            });
            try
            {
                var back = NSerializer.JSONLight.Deserialize(json);

                // The $type written for Sample is redirected to RenamedSample, and Name is filled
                // by matching property name.
                Assert.Equal("eski", Assert.IsType<RenamedSample>(back).Name);
            }
            finally
            {
                NSerializer.JSONLight.DefaultBinder = null;
            }
            // With the binder cleared, the same JSON reads as Sample again.
            Assert.IsType<Sample>(NSerializer.JSONLight.Deserialize(json));
        }

        [Fact]
        public void BindingDefMatchesOnlyItsAssemblyAndType()
        {
            var def = new JsonNSBindingDef { FromAssembly = "Eski", FromType = "Eski.Tip", ToType = typeof(RenamedSample) };

            // Both the assembly and the type name must match. A definition with neither set
            // matches nothing.
            Assert.Equal(typeof(RenamedSample), def.GetNewType("Eski", "Eski.Tip"));
            Assert.Null(def.GetNewType("Eski", "Baska.Tip"));
            Assert.Null(def.GetNewType("Baska", "Eski.Tip"));
            Assert.Null(new JsonNSBindingDef().GetNewType("Eski", "Eski.Tip"));
        }

        [Fact]
        public void BinarySerializerWritesRegisteredBaseType()
        {
            var serializer = new NBinarySerializer();
            var plain = serializer.DeserializeObject(serializer.SerializeObject(new DerivedEntity { Name = "x" }));
            // Before registration, the derived type comes back as itself.
            Assert.IsType<DerivedEntity>(plain);

            // The registration lasts for the process: these two types serve this test alone.
            NToolkit.Serializer.AddBaseSerializableType(typeof(BaseEntity));
            var back = serializer.DeserializeObject(serializer.SerializeObject(new DerivedEntity { Name = "ad" }));

            // After registration, a DerivedEntity is written as BaseEntity, keeping the base
            // fields but losing the derived type.
            Assert.Equal("ad", Assert.IsType<BaseEntity>(back).Name);
        }

        [Fact]
        public void BinarySerializerWrapsErrors()
        {
            var serializer = new NBinarySerializer();

            // Failures in both directions are wrapped in a plain Exception with a fixed message.
            // Writing fails because RenamedSample lacks Serializable.
            var read = Assert.Throws<Exception>(() => serializer.DeserializeObject(new byte[] { 1, 2, 3 }));
            Assert.Equal("Object could not be deserialized with default binary formatter", read.Message);
            var write = Assert.Throws<Exception>(() => serializer.SerializeObject(new RenamedSample()));
            Assert.Equal("Object could not be serialized with default binary formatter", write.Message);
        }

        [Fact]
        public void DataContractHelperRoundTrip()
        {
            var text = NDCSerialization.Serialize(new Contract { Text = "eski yardımcı" });

            Assert.Equal("eski yardımcı", NDCSerialization.Deserialize<Contract>(text).Text);
        }

        [Fact]
        public void JsonSerializerWritesSelectedFields()
        {
            var list = new List<Sample> { new Sample { Name = "a", Count = 1 }, new Sample { Name = "b", Count = 2 } };

            var json = NJsonSerializer.Serialize(list, new[] { "Name", "Count" });

            // Only the named fields are written; Tags, Kind and the private field are left out.
            Assert.Equal("[{\"Name\":\"a\",\"Count\":1},{\"Name\":\"b\",\"Count\":2}]", json);
        }

        [Fact]
        public void ToolkitBinarySerializerUsesStreamsBytesAndFiles()
        {
            using (var folder = new TempFolder())
            {
                // The toolkit offers byte array, file path and stream overloads.
                var bytes = NToolkit.Serializer.BinarySerializeEntity(NewSample());
                Assert.Equal("Çağrı", NToolkit.Serializer.BinaryDeserializeEntity<Sample>(bytes).Name);

                var file = Path.Combine(folder.Path, "sample.bin");
                NToolkit.Serializer.BinarySerializeEntity(NewSample(), file);
                Assert.Equal(3, NToolkit.Serializer.BinaryDeserializeEntity<Sample>(file).Count);

                using (var stream = new MemoryStream())
                {
                    NToolkit.Serializer.BinarySerializeEntity(NewSample(), stream);
                    // Writing leaves the stream at its end, so it is rewound before reading.
                    stream.Position = 0;
                    Assert.Equal("gizli", NToolkit.Serializer.BinaryDeserializeEntity<Sample>(stream).Secret);
                }
            }
        }

        public class Shape { public string Name { get; set; } }
        public class Circle : Shape { public int Radius { get; set; } }
        public class Drawing { public List<Shape> Shapes { get; set; } }

        [Fact]
        public void ToolkitXmlSerializerUsesStringsFilesStreamsAndExtraTypes()
        {
            var drawing = new Drawing { Shapes = new List<Shape> { new Circle { Name = "daire", Radius = 5 } } };
            var extra = new[] { typeof(Circle) };

            var xml = NToolkit.Serializer.XmlSerialize(drawing, extra);
            // The object-typed overload produces identical XML.
            Assert.Equal(xml, NToolkit.Serializer.XmlSerialize((object)drawing, extra));
            var back = NToolkit.Serializer.XmlDeserialize<Drawing>(xml, extra);
            Assert.Equal(5, Assert.IsType<Circle>(back.Shapes[0]).Radius);
            // Without Circle among the extra types, the XML serializer cannot write the derived
            // element and throws InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => NToolkit.Serializer.XmlSerialize(drawing));

            using (var folder = new TempFolder())
            {
                var file = Path.Combine(folder.Path, "drawing.xml");
                NToolkit.Serializer.XmlSerialize(file, drawing, extra);
                using (var stream = File.OpenRead(file))
                    Assert.Equal("daire", NToolkit.Serializer.XmlDeserialize<Drawing>(stream, extra).Shapes[0].Name);
            }
        }

        [Fact]
        public void ToolkitJsonSerializerWritesTypesAsNames()
        {
            var sample = new Sample { Name = "tip", Kind = typeof(Circle) };

            var plain = NToolkit.Serializer.JSON.Serialize(sample);
            Assert.DoesNotContain("$type", plain);
            // A Type value is written as its full name and assembly name, and is read back as the
            // same Type.
            Assert.Contains("\"Kind\":\"Dorlevel.Tests.SerializationTests+Circle, Dorlevel.Tests\"", plain);
            Assert.Equal(typeof(Circle), NToolkit.Serializer.JSON.Deserialize<Sample>(plain).Kind);

            // With true, type information is kept, so the untyped read with true returns a Sample.
            var typed = NToolkit.Serializer.JSON.Serialize(sample, true);
            var back = (Sample)NToolkit.Serializer.JSON.Deserialize(typed, true);
            Assert.Equal("tip", back.Name);
            Assert.Equal(typeof(Circle), back.Kind);
        }

        [Fact]
        public void CloneMakesADeepCopy()
        {
            var sample = NewSample();

            // Clone copies the list as well: adding to the clone's Tags leaves the original with
            // its two items, and the private field is copied too.
            var clone = NToolkit.Objects.Clone(sample);
            clone.Tags.Add("c");

            Assert.NotSame(sample, clone);
            Assert.Equal("gizli", clone.Secret);
            Assert.Equal(new[] { "a", "b" }, sample.Tags);
            // CloneObject returns an object of the same runtime type.
            Assert.IsType<Sample>(NToolkit.Objects.CloneObject(sample));
        }
    }
}
