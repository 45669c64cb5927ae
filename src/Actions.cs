using System;

/// <summary>
/// Events shared between scripts without a reference to each other. BibleBrain raises
/// OnChangeInputField with the verse input field's text while input-field typing is on.
/// </summary>
public static class Actions
{
    public static Action<string> OnChangeInputField;
}
