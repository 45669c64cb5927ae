using System;
using System.Collections.Generic;
using JetBrains.Annotations;

/// <summary>
/// Reply of /bibles/{id}/book. A Bible with no books answers with ErrorData instead.
/// </summary>
[Serializable]
public class BookData
{
    [CanBeNull] public List<BookDetails> data;
}

[Serializable]
public class BookDetails
{
    [CanBeNull] public string book_id;
    [CanBeNull] public string name;
    [CanBeNull] public string name_short;
    /// <summary>
    /// The chapter numbers; their count is the book's number of chapters.
    /// </summary>
    [CanBeNull] public int[] chapters;
    [CanBeNull] public string testament;
}

/// <summary>
/// Reply of /bibles/filesets/{fileset}/{book}/{chapter}: the chapter's verses in order.
/// </summary>
[Serializable]
public class VerseData
{
    [CanBeNull] public List<VerseDetails> data;
}

[Serializable]
public class VerseDetails
{
    [CanBeNull] public string verse_text;
}

/// <summary>
/// The error reply, for example of a Bible with no books.
/// </summary>
[Serializable]
public class ErrorData
{
    [CanBeNull] public ErrorDetails error;
}

[Serializable]
public class ErrorDetails
{
    [CanBeNull] public string message;
    public int status_code;
    [CanBeNull] public string action;
}

/// <summary>
/// Fileset ids that gave no books, kept as JSON in PlayerPrefs under "NullFilesets".
/// </summary>
[Serializable]
public class NullFilesets
{
    public List<string> null_filesets_list = new List<string>();
}
