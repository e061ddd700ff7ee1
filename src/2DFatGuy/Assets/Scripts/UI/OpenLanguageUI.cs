/*
 * Opens the language panel by calling OpenLanguage on the shared Language_UI instance when the
 * state is entered.
 */
using HutongGames.PlayMaker;


public class OpenLanguageUI : FsmStateAction
{
    public override void OnEnter()
    {
        Instance<Language_UI>.instance.OpenLanguage();
    }
}
