/*
 * Opens or closes one of three language panels by sending Open or Close to the state machine that
 * matches the current localization language. Any other language does nothing. Awake registers the
 * singleton and then opens the current language's panel.
 */
using UnityEngine;
using I2.Loc;



public class Language_UI : Instance<Language_UI>
{
    public PlayMakerFSM ChineseSimplified;
    public PlayMakerFSM English;
    public PlayMakerFSM ChineseTraditional;

    public void OpenLanguage()
    {
        string language = LocalizationManager.CurrentLanguage;
        // The cases must match the localization manager's language names exactly; a name that
        // differs falls to the default and no panel changes.
        switch (language)
        {
            case "Chinese (Simplified)":
                ChineseSimplified.SendEvent("Open");
                break;
            case "English":
                English.SendEvent("Open");
                break;
            case "Chinese (Traditional)":
                ChineseTraditional.SendEvent("Open");
                break;
            default:
                break;
        }
    }


    public void CloseLanguage()
    {
        string language = LocalizationManager.CurrentLanguage;
        switch (language)
        {
            case "Chinese (Simplified)":
                ChineseSimplified.SendEvent("Close");
                break;
            case "English":
                English.SendEvent("Close");
                break;
            case "Chinese (Traditional)":
                ChineseTraditional.SendEvent("Close");
                break;
            default:
                break;
        }
    }

    protected override void Awake()
    {
        Instance<Language_UI>.instance = this;
        // Opening in Awake sets the panel state before any Start runs.
        OpenLanguage();
    }
}
