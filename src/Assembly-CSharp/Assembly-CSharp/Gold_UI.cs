/*
 * Singleton label whose Show writes the gold amount from AttackManager's gold system into its
 * text.
 */
using HutongGames.PlayMaker;
using TMPro;
using UnityEngine;

public class Gold_UI : Instance<Gold_UI>
{
	public TextMeshProUGUI textMeshProUGUI;

	public void Show()
	{
		textMeshProUGUI.text = Instance<AttackManager>.instance.goldSystem.goldAmount.ToString();
	}

	protected override void Awake()
	{
		Instance<Gold_UI>.instance = this;
	}
}
