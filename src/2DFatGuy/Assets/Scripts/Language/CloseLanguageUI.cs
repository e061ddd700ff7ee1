/*
 * Closes the language panel by calling CloseLanguage on the shared Language_UI instance when the
 * state is entered.
 */
using HutongGames.PlayMaker;


public class CloseLanguageUI : FsmStateAction
{
    public override void OnEnter()
    {
        Instance<Language_UI>.instance.CloseLanguage();
    }
}
