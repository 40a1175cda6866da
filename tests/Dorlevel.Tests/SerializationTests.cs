using System;
using System.Collections.Generic;
using Dorlevel.Framework.Utils.Serialization;
using Xunit;

namespace Dorlevel.Tests
{
    public class SerializationTests
    {
        [Serializable]
        public class Sample
        {
            public string Name { get; set; }
            public int Count { get; set; }
            public List<string> Tags { get; set; }
        }

        [Fact]
        public void BinaryRoundTrip()
        {
            var sample = new Sample { Name = "Çağrı", Count = 3, Tags = new List<string> { "a", "b" } };

            var text = NSerializer.Binary.Serialize(sample);
            var back = NSerializer.Binary.Deserialize<Sample>(text);

            Assert.Equal("Çağrı", back.Name);
            Assert.Equal(3, back.Count);
            Assert.Equal(new[] { "a", "b" }, back.Tags);
        }
    }
}
