/*
 * Turns a slider drag into left and right move events on FatKnight's playMakerFSM while the
 * pointer is held. Each frame the slider value is compared with the last recorded x: a change over
 * 0.1 picks a direction, sends "moveOver" when the direction switches, then sends the direction
 * event; smaller changes repeat the current event. Release or disable resets the slider to 0.5 and
 * sends "moveOver", after 0.1 seconds when the object is active.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections;

public class MoveButton : Instance<MoveButton>, IPointerDownHandler, IPointerUpHandler
{
    public Slider slider;
    private bool isDown;

    string eventName = "";


    /// <summary>
    /// Slider value at the last direction change; 0.5 is the centre that Stop restores.
    /// </summary>
    public float x = 0.5f;
    // Update is called once per frame
    void Update()
    {
        if (isDown)
        {
            // Example: x 0.5 and slider 0.65 differ by 0.15, which is over 0.1; x is smaller, so
            // "right" is chosen and x becomes 0.65.
            if (Mathf.Abs(x - slider.value) > 0.1f)
            {
                if (x < slider.value)
                {
                    // "moveOver" is sent only on a direction switch, ending the old movement
                    // before the new one.
                    if (!eventName.Equals("right"))
                    {
                        FatKnight.Instance.playMakerFSM.SendEvent("moveOver");
                        eventName = "right";
                    }
                    FatKnight.Instance.playMakerFSM.SendEvent(eventName);
                }
                else
                {
                    if (!eventName.Equals("left"))
                    {
                        FatKnight.Instance.playMakerFSM.SendEvent("moveOver");
                        eventName = "left";
                    }
                    FatKnight.Instance.playMakerFSM.SendEvent(eventName);
                }
                x = slider.value;
            }
            else if (!string.IsNullOrEmpty(eventName))
            {
                FatKnight.Instance.playMakerFSM.SendEvent(eventName);
            }
        }
    }

    protected override void Awake()
    {
        // Sets the shared instance directly; the base Awake is not called.
        Instance<MoveButton>.instance = this;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        isDown = true;
        // Cancels a MoveOver still pending from an earlier release so it cannot stop this new
        // press.
        StopAllCoroutines();
    }


    private void OnDisable()
    {
        if (isDown)
        {
            Stop();
        }
    }

    void Stop()
    {
        isDown = false;
        eventName = "";
        x = 0.5f;
        slider.value = 0.5f;
        // Coroutines cannot start on an inactive object, so in that case "moveOver" is sent at
        // once.
        if (gameObject.activeInHierarchy)
        {
            StartCoroutine(MoveOver());
        }
        else
        {
            FatKnight.Instance.playMakerFSM.SendEvent("moveOver");
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        Stop();
    }

    IEnumerator MoveOver()
    {
        yield return new WaitForSeconds(0.1f);
        FatKnight.Instance.playMakerFSM.SendEvent("moveOver");
    }
}
