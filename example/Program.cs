// Does the game's part: loads the mod, draws its settings window and asks once for the breaks of a
// pawn wanting an extreme one, with a mood thought for each argument, the argument its offset.
using System;
using System.Linq;
using BraveVio;
using RimWorld;
using UnityEngine;
using Verse;
using static Verse.MentalBreakIntensity;

var mod = new MentalManagementMod(new ModContentPack(AppContext.BaseDirectory));
Console.WriteLine(mod.SettingsCategory());
mod.DoSettingsWindowContents(new Rect { width = 800, height = 600 });
foreach (var intensity in new[] { Minor, Major, Extreme })
{
    DefDatabase<MentalBreakDef>.AllDefsListForReading.Add(new MentalBreakDef { defName = intensity.ToString(), intensity = intensity });
}

var pawn = new Pawn { Label = "Pawn" };
pawn.needs.mood.thoughts.moodThoughts.AddRange(args.Select(a => new Thought { BaseMoodOffset = float.Parse(a) }));
_ = new MentalBreaker { pawn = pawn, CurrentDesiredMoodBreakIntensity = Extreme }.CurrentPossibleMoodBreaks;
