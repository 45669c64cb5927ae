/*
 * Holds a private dictionary of ChapterHistory objects keyed by int.
 */
using System.Collections.Generic;

public class BookHistory
{
    Dictionary<int, ChapterHistory> _chapters;
}
