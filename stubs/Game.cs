// A plain stand-in for the game's engine and its other namespaces, as Verse.cs is.
namespace UnityEngine
{
    public struct Rect { public float x, y, width, height; }
}

namespace RimWorld
{
    public class Dialog_Options { }
}

namespace Verse.AI
{
    public class MentalBreakWorker
    {
        public virtual bool BreakCanOccur(Pawn pawn) => true;
    }
}
