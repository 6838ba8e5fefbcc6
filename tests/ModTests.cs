/*
 * Tests the mod against the stubbed game: which mood breaks a pawn may have, what slider drags and
 * Reset set the limits to, and that written settings load back. The static constructor makes one
 * mod in a new temporary folder and one break def per intensity, which all tests share.
 */
using System.IO;
using System.Linq;
using BraveVio;
using RimWorld;
using UnityEngine;
using Verse;
using Xunit;
using static Verse.MentalBreakIntensity;

// One class: the mod's state is static.
public class ModTests
{
    static readonly MentalManagementMod mod;

    static ModTests()
    {
        mod = new MentalManagementMod(new ModContentPack(Directory.CreateTempSubdirectory().FullName));
        DefDatabase<MentalBreakDef>.AllDefsListForReading.AddRange(new[] { Minor, Major, Extreme }.Select(i => new MentalBreakDef { intensity = i }));
    }

    /// <summary>
    /// Each offset is a separate thought. A break is expected once some thought reaches its limit,
    /// so -15 alone allows Minor and Major, and -9.9 allows none. Wanting Major caps the list even
    /// at -21.
    /// </summary>
    [Theory]
    [InlineData(Extreme, "")]
    [InlineData(Extreme, "", -9.9f)]
    [InlineData(Extreme, "Minor", -10f)]
    [InlineData(Extreme, "MinorMajor", -1f, -15f)]
    [InlineData(Extreme, "MinorMajorExtreme", -21f)]
    [InlineData(Major, "MinorMajor", -21f)]
    public void BreaksNeedAThoughtAtTheirLimit(MentalBreakIntensity wanted, string expected, params float[] offsets)
    {
        // Fresh settings, as the window test may have changed the shared static ones.
        MentalManagementMod.Settings = new Settings();
        var pawn = new Pawn();
        pawn.needs.mood.thoughts.moodThoughts.AddRange(offsets.Select(o => new Thought { BaseMoodOffset = o }));
        var breaks = new MentalBreaker { pawn = pawn, CurrentDesiredMoodBreakIntensity = wanted }.CurrentPossibleMoodBreaks;
        Assert.Equal(expected, string.Concat(breaks.Select(d => d.intensity)));
    }

    [Fact]
    public void SettingsWindowAndResetSetTheLimits()
    {
        Assert.Equal("BraveVio", mod.SettingsCategory());
        foreach (var position in new[] { -5.9f, -150f, -20f })
        {
            Listing_Standard.Drags.Enqueue(position);
        }

        mod.DoSettingsWindowContents(new Rect { width = 800, height = 600 });
        var settings = MentalManagementMod.Settings;
        // -5.9 comes back as -5 and -150 as -100, so dragged values are truncated to whole numbers
        // and kept within a range.
        Assert.Equal((-5, -100, -20), (settings.MinorLimit, settings.MajorLimit, settings.ExtremeLimit));
        settings.ResetSettings();
        Assert.Equal((-10, -15, -20), (settings.MinorLimit, settings.MajorLimit, settings.ExtremeLimit));
    }

    [Fact]
    public void WrittenSettingsLoadBack()
    {
        var settings = mod.GetSettings<Settings>();
        (settings.MinorLimit, settings.MajorLimit, settings.ExtremeLimit) = (-1, -2, -3);
        settings.Write();
        var loaded = mod.GetSettings<Settings>();
        // LastVersion should be saved as the assembly's revision number.
        var revision = typeof(Settings).Assembly.GetName().Version.Revision;
        Assert.Equal((-1, -2, -3, revision), (loaded.MinorLimit, loaded.MajorLimit, loaded.ExtremeLimit, loaded.LastVersion));
    }
}
