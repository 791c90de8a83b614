/*
 * Checks the output format and round trip of the JsonHelper serializer, and what it returns on
 * failure. Bad JSON gives null for a class and the default for a value type. A reference loop
 * gives null rather than an exception.
 */
using System.Collections.Generic;
using WpfCommon.Helpers;
using Xunit;

namespace WpfCommon.Tests
{
    public class JsonHelperTests
    {
        public class Sample
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public List<double> Values { get; set; }
            public Sample Next { get; set; }
        }

        [Fact]
        public void Serialize_ThenDeserialize_GivesTheSameValues()
        {
            var sample = new Sample { Id = 7, Name = "通道 1", Values = new List<double> { 1.5, -2 } };

            string json = JsonHelper.JsonSerialize(sample);
            Sample back = JsonHelper.JsonDeserialize<Sample>(json);

            // Properties appear in declaration order, and the unset reference is written as null.
            // -2 is written as -2.0 because the list holds doubles.
            Assert.Equal("{\"Id\":7,\"Name\":\"通道 1\",\"Values\":[1.5,-2.0],\"Next\":null}", json);
            Assert.Equal(7, back.Id);
            Assert.Equal("通道 1", back.Name);
            Assert.Equal(new List<double> { 1.5, -2 }, back.Values);
        }

        [Fact]
        public void Deserialize_BadJson_GivesNullOrDefault()
        {
            Assert.Null(JsonHelper.JsonDeserialize<Sample>("{\"Id\":"));
            Assert.Equal(0, JsonHelper.JsonDeserialize<int>("not json"));
        }

        [Fact]
        public void Serialize_SelfReference_GivesNull()
        {
            var loop = new Sample { Id = 1 };
            loop.Next = loop;

            Assert.Null(JsonHelper.JsonSerialize(loop));
        }
    }
}
