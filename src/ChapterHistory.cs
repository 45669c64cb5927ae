/*
 * Holds a private dictionary that maps int keys to bool flags.
 */
using System.Collections.Generic;

public class ChapterHistory
{
    Dictionary<int, bool> _versesTyped;
}
