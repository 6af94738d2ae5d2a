// Stand-in for Unity's audio mixer namespace (UnityEngine.Audio); IcecekUretme imports it and uses none of it.
namespace UnityEngine.Audio
{
    internal static class Namespace { }
}
