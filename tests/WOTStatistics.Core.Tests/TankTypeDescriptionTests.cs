/*
 * Tests of the tank type descriptions read from the settings file and translated to German.
 */
using System.Linq;
using WOTStatistics.Core;
using Xunit;

namespace WOTStatistics.Core.Tests
{
    public class TankTypeDescriptionTests
    {
        [Fact]
        public void DescriptionGivesTheGermanTextOfEachCode()
        {
            // The descriptions come from settings.xml beside the test assembly, translated to
            // German through Translations.
            var descriptions = new TankTypeDescription(new MessageQueue());

            Assert.Equal("Schwerer Panzer", descriptions.Description("heavyTank"));
            // A code with no entry gives "Unknown".
            Assert.Equal("Unknown", descriptions.Description("tank"));
            // The enumeration yields the five codes in this order, each paired with its German
            // text.
            Assert.Equal(new[] { "lightTank: Leichter Panzer", "mediumTank: Mittlerer Panzer", "heavyTank: Schwerer Panzer", "AT-SPG: Jagdpanzer", "SPG: Artillerie" },
                descriptions.Select(d => d.Key + ": " + d.Value));

            descriptions.Dispose();
            // After Dispose a known code also gives "Unknown".
            Assert.Equal("Unknown", descriptions.Description("heavyTank"));
        }

        [Fact]
        public void TranslationGetFallsBackToDefaultText()
        {
            // FR has no text for this key, and "tank" has no DE text, so both calls return the
            // default.
            Assert.Equal("Heavy", Translations.TranslationGet("heavyTank", "FR", "Heavy"));
            Assert.Equal("Tank", Translations.TranslationGet("tank", "DE", "Tank"));
        }
    }
}
