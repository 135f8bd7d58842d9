/*
 * Checks CharacterCode through its static calls: reading the id, sealing it with a random value,
 * and getting an empty string back when the random value is empty.
 */
using Renlera.PAS;
using Xunit;

namespace Renlera.PAS.Tests
{
    public class CharacterCodeTests
    {
        [Fact]
        public void GetInstallIdReadsTheId()
        {
            Assert.NotEmpty(CharacterCode.GetInstallId());
        }

        [Fact]
        public void GetSealedInstallIdSealsWithTheRandom()
        {
            string sealedId = CharacterCode.GetSealedInstallId("a1");
            Assert.NotEmpty(sealedId);
            // Two different random values must give different sealed results, so the random value
            // has to feed into the output.
            Assert.NotEqual(sealedId, CharacterCode.GetSealedInstallId("b2"));
        }

        [Fact]
        public void GetSealedNewInstallIdReadsTheId()
        {
            Assert.NotEmpty(CharacterCode.GetSealedNewInstallId("a1"));
        }

        [Fact]
        public void RefusedCallsGiveEmpty()
        {
            Assert.Equal(string.Empty, CharacterCode.GetSealedInstallId(string.Empty));
            Assert.Equal(string.Empty, CharacterCode.GetSealedNewInstallId(string.Empty));
        }
    }
}
