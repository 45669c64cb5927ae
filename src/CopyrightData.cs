using System;
using System.Collections.Generic;
using JetBrains.Annotations;

[Serializable]
public class CopyrightData
{
    /// <summary>
    /// CanBeNull is only a JetBrains analysis hint with no runtime effect, so callers still have to
    /// check each of these for null themselves.
    /// </summary>
    [CanBeNull] public string id;
    [CanBeNull] public string asset_id;
    [CanBeNull] public string type;
    [CanBeNull] public string size;
    [CanBeNull] public Copyright copyright;
}

[Serializable]
public class Copyright
{
    [CanBeNull] public string copyright_date;
    [CanBeNull] public string copyright;
    [CanBeNull] public string copyright_description;
    [CanBeNull] public string created_at;
    [CanBeNull] public string updated_at;
    /// <summary>
    /// Plain int fields such as this one default to 0 when no value is filled in, so 0 cannot be
    /// told apart from a missing value.
    /// </summary>
    public int open_access;
    [CanBeNull] public List<Organizations> organizations;
}

[Serializable]
public class Logos
{
    public int language_id;
    [CanBeNull] public string language_iso;
    [CanBeNull] public string url;
    public int icon;
}

[Serializable]
public class Translations
{
    public int language_id;
    public int vernacular;
    public int alt;
    [CanBeNull] public string name;
    [CanBeNull] public string description_short;
}

[Serializable]
public class Organizations
{
    public int id;
    [CanBeNull] public string slug;
    [CanBeNull] public string abbreviation;
    [CanBeNull] public string primaryColor;
    [CanBeNull] public string secondaryColor;
    public int inactive;
    [CanBeNull] public string url_facebook;
    [CanBeNull] public string url_website;
    [CanBeNull] public string url_donate;
    [CanBeNull] public string url_twitter;
    [CanBeNull] public string address;
    [CanBeNull] public string address2;
    [CanBeNull] public string city;
    [CanBeNull] public string state;
    [CanBeNull] public string country;
    public int zip;
    [CanBeNull] public string phone;
    [CanBeNull] public string email;
    [CanBeNull] public string email_director;
    public double latitude;
    public double longitude;
    [CanBeNull] public string laravel_through_key;
    /// <summary>
    /// Either list may be null rather than empty, so it has to be checked before looping.
    /// </summary>
    [CanBeNull] public List<Logos> logos;
    [CanBeNull] public List<Translations> translations;
}
