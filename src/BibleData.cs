/*
 * Newtonsoft.Json fills these classes: a page of Bibles goes into data, and its paging state goes
 * into meta.pagination. Each Bible nests its filesets, split by their host key into two lists. A
 * key that is absent leaves strings, lists and nested objects null and numbers at 0.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using Newtonsoft.Json;

/// <summary>
/// Reply of /bibles: the Bibles of a language with their filesets. Field names match the JSON keys.
/// </summary>
[Serializable]
public class BibleData
{
    [CanBeNull] public List<BibleDetails> data;
    [CanBeNull] public BibleMeta meta;
}

[Serializable]
public class BibleDetails
{
    [CanBeNull] public string abbr;
    [CanBeNull] public string name;
    [CanBeNull] public string vname;
    [CanBeNull] public string language;
    [CanBeNull] public string autonym;
    public int language_id;
    [CanBeNull] public string language_rolv_code;
    [CanBeNull] public string iso;
    [CanBeNull] public string date;
    [CanBeNull] public BibleFilesets filesets;
}

[Serializable]
public class BibleFilesets
{
    /// <summary>
    /// The JSON keys contain a hyphen, which no C# field name can hold, so JsonProperty maps them.
    /// Newtonsoft skips any other key under filesets.
    /// </summary>
    [CanBeNull] [JsonProperty("dbp-prod")] public List<ProdFileset> prod;
    [CanBeNull] [JsonProperty("dbp-vid")] public List<VidFileset> vid;
}

[Serializable]
public class ProdFileset
{
    [CanBeNull] public string id;
    [CanBeNull] public string type;
    [CanBeNull] public string size;
    [CanBeNull] public string stock_no;
    [CanBeNull] public string bitrate;
    [CanBeNull] public string codec;
    [CanBeNull] public string container;
    [CanBeNull] public string timing_est_err;
    [CanBeNull] public string volume;
}

[Serializable]
public class VidFileset
{
    [CanBeNull] public string id;
    [CanBeNull] public string type;
    [CanBeNull] public string size;
    [CanBeNull] public string stock_no;
    [CanBeNull] public string volume;
    /// <summary>
    /// There is one field for each of these four book codes. A playlist key for any other book
    /// matches no field, so it is dropped when the reply is read.
    /// </summary>
    [CanBeNull] public string youtube_playlist_id_JHN;
    [CanBeNull] public string youtube_playlist_id_LUK;
    [CanBeNull] public string youtube_playlist_id_MAT;
    [CanBeNull] public string youtube_playlist_id_MRK;
}

[Serializable]
public class BibleMeta
{
    [CanBeNull] public BiblePagination pagination;
}

[Serializable]
public class BiblePagination
{
    public int total;
    public int per_page;
    public int current_page;
    public int last_page;
    [CanBeNull] public string next_page_url;
    [CanBeNull] public string prev_page_url;
    /// <summary>
    /// from and to are the 1-based positions of the first and last Bible on this page. For example,
    /// with 23 Bibles at 10 per page, page 3 gives from 21 and to 23.
    /// </summary>
    public int from;
    public int to;
}
