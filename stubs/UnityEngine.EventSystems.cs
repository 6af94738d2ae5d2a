// Stand-in for Unity's event system namespace (UnityEngine.EventSystems); zaman imports it and uses none of it.
namespace UnityEngine.EventSystems
{
    internal static class Namespace { }
}
