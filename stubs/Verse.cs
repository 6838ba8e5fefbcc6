// A plain stand-in for the game, which can't be had here: only the members that the mod uses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Verse.AI;

namespace Verse;

public static class RectExtensions
{
    public static Rect ContractedBy(this Rect rect, float margin) =>
        new() { x = rect.x + margin, y = rect.y + margin, width = rect.width - 2 * margin, height = rect.height - 2 * margin };
}

public class ModContentPack(string rootDir)
{
    public string RootDir = rootDir;
}

public abstract class Mod(ModContentPack content)
{
    /// <summary>
    /// Each call here makes a new settings object and reads it from a text file of label=value
    /// lines, whereas the game's Mod.GetSettings keeps the first settings object it makes and
    /// returns that same object on later calls.
    /// </summary>
    public T GetSettings<T>() where T : ModSettings, new()
    {
        var settings = new T { file = Path.Combine(content.RootDir, typeof(T).Name + ".txt") };
        if (File.Exists(settings.file))
        {
            Scribe_Values.values = File.ReadLines(settings.file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => p[1]);
            settings.ExposeData();
        }
        return settings;
    }

    public virtual string SettingsCategory() => "";

    public virtual void DoSettingsWindowContents(Rect inRect) { }
}

public abstract class ModSettings
{
    internal string file;

    public virtual void ExposeData() { }

    public void Write()
    {
        Scribe_Values.values = [];
        ExposeData();
        File.WriteAllLines(file, Scribe_Values.values.Select(p => p.Key + "=" + p.Value));
    }
}

public static class Scribe_Values
{
    // A loaded value is read back, then each is kept for Write.
    internal static Dictionary<string, string> values;

    public static void Look<T>(ref T value, string label)
    {
        if (values.TryGetValue(label, out var text))
        {
            value = (T)Convert.ChangeType(text, typeof(T));
        }

        values[label] = value.ToString();
    }
}

public static class Log
{
    public static void Message(string text) => Console.WriteLine(text);
}

public class Listing_Standard
{
    // The user's hand: the positions that the next sliders are dragged to.
    public static Queue<float> Drags = new();
    public float ColumnWidth;

    public void Begin(Rect rect) { }

    public void LabelDouble(string label, string value) => Console.WriteLine(label + ": " + value);

    public float Slider(float val, float min, float max) =>
        Math.Clamp(Drags.Count > 0 ? Drags.Dequeue() : val, Math.Min(min, max), Math.Max(min, max));

    public void End() { }
}

public static class DefDatabase<T>
{
    public static List<T> AllDefsListForReading = [];
}

public enum MentalBreakIntensity { None, Minor, Major, Extreme }

public class MentalBreakDef
{
    public string defName;
    public MentalBreakIntensity intensity;
    public MentalBreakWorker Worker = new();
}

public class Pawn
{
    public string Label;
    public Needs needs = new();
}

public class Needs { public Mood mood = new(); }

public class Mood { public ThoughtHandler thoughts = new(); }

public class Thought { public float BaseMoodOffset; }

public class ThoughtHandler
{
    public List<Thought> moodThoughts = [];

    public void GetAllMoodThoughts(List<Thought> outThoughts) => outThoughts.AddRange(moodThoughts);
}

public class MentalBreaker
{
    public Pawn pawn;
    public MentalBreakIntensity CurrentDesiredMoodBreakIntensity;

    public IEnumerable<MentalBreakDef> CurrentPossibleMoodBreaks => DefDatabase<MentalBreakDef>.AllDefsListForReading
        .Where(d => d.intensity <= CurrentDesiredMoodBreakIntensity && d.Worker.BreakCanOccur(pawn));
}
