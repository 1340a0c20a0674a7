using Xunit;
namespace Rfid.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void Runs() { Assert.Equal("02", Rfid.Data.Tag.TagType.GetCode(Rfid.Data.Tag.TagTypes.NECK_TAG)); }
    }
}
