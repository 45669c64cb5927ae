/*
 * Newtonsoft.Json fills these classes with one page of languages under data and that page's paging
 * counts under meta.pagination. Absent keys leave references null and numbers at 0.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;

/// <summary>
/// Reply of /languages and /languages/search. Field names match the JSON keys.
/// </summary>
[Serializable]
public class BibleLanguages
{
    [CanBeNull] public List<LanguageDetails> data;
    [CanBeNull] public LanguageMeta meta;
}

[Serializable]
public class LanguageDetails
{
    public int id;
    [CanBeNull] public string glotto_id;
    [CanBeNull] public string iso;
    [CanBeNull] public string name;
    [CanBeNull] public string autonym;
    public int bibles;
    public int filesets;
    public int rolv_code;
}

[Serializable]
public class LanguageMeta
{
    [CanBeNull] public LanguagePagination pagination;
}

[Serializable]
public class LanguagePagination
{
    public int total;
    public int count;
    public int per_page;
    public int current_page;
    /// <summary>
    /// This is total divided by per_page, rounded up. For example, 23 languages at 10 per page give
    /// 3 pages, and the last page has count 3.
    /// </summary>
    public int total_pages;
}
