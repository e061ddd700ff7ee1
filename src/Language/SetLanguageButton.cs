/*
 * Language buttons acting as a radio group: a shared static reference tracks the selected button,
 * and clicking another button swaps the sprites and sets the localization language.
 */
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;
using DarkTonic.MasterAudio;

public class SetLanguageButton : MonoBehaviour
{
    public Image image;

    public Sprite selection;//选中的

    public Sprite nchecked;//没选中的

    public string _Language;



    /// <summary>
    /// The button whose language is active; set in Awake when it matches the current language, and
    /// replaced on each click on a different button.
    /// </summary>
    static SetLanguageButton Curret;


    void Awake()
    {
        if (LocalizationManager.CurrentLanguage == _Language)
        {
            Curret = this;
            image.sprite = selection;
        }
    }

    public void Close()
    {
        image.sprite = nchecked;
    }
    public void Open()
    {
        image.sprite = selection;
        LocalizationManager.CurrentLanguage = _Language;
    }



    public void OnClick()
    {
        MasterAudio.PlaySoundAndForget("各种子按钮瞬间");
        if (Curret!=this)
        {
            Curret?.Close();
            Curret = this;
            Curret.Open();
        }
    }
}
