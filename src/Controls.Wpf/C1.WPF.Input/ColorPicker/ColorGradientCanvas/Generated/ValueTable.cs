internal static partial class ValueTable
{
    /// <summary>
    /// Readonly fixes only the reference; the dictionary's contents can still change.
    /// </summary>
    private static readonly System.Collections.Generic.Dictionary<int, int> Entries;
    private const int RangeStart = 917760;
    /// <summary>
    /// RangeEnd minus RangeStart is 239.
    /// </summary>
    private const int RangeEnd = 917999;
}
