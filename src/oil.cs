/*
 * A draggable item with three targets: vetban2, vetban3 and vetban4. Pressing it shows the
 * remaining hints, and releasing hides them. On entering an unfinished target, it stops dragging,
 * plays state 2, disables its collider and shows that target's effect. When FinishAnimation runs,
 * it plays state 1 and returns home. One second later, CheckFinish either re-enables the collider
 * for the next target or, after all three, activates the next control.
 */
using UnityEngine;

public class oil : MonoBehaviour
{
    public GameObject Help1;
    public GameObject Help2;
    public GameObject Help3;
    public GameObject eff1;
    public GameObject eff2;
    public GameObject eff3;
    public GameObject vetban1;
    public GameObject vetban2;
    public GameObject vetban3;
    public ActiveToPlay NextControl;

    bool FinishAction1;
    bool FinishAction2;
    bool FinishAction3;


    void OnMouseDown()
    {        
        if (Time.timeScale == 0)
            return;

        GameObject.Find("Background").GetComponent<SoundInGame>().PlayAudioClick();
        // Hints destroyed for completed targets compare equal to null in Unity, so only unfinished
        // targets' hints are shown.
        if (Help1 != null)
            Help1.SetActive(true);
        if (Help2 != null)
            Help2.SetActive(true);
        if (Help3 != null)
            Help3.SetActive(true);

    }
    void OnMouseUp()
    {
        if (Help1 != null)
            Help1.SetActive(false);
        if (Help2 != null)
            Help2.SetActive(false);
        if (Help3 != null)
            Help3.SetActive(false);
    }

    void FinishAnimation()
    {
        GetComponent<Animator>().SetInteger("state", 1);
        GetComponent<TweenManager>().MoveToPositionDefault(false);

        Invoke("CheckFinish", 1);

    }

    void CheckFinish()
    {
        // If any target is unfinished, the animator resets and the collider is re-enabled so the
        // item can be dragged to another target.
        if (!FinishAction1 || !FinishAction2 || !FinishAction3)
        {
            GetComponent<Animator>().SetInteger("state", 0);
            collider2D.enabled = true;
        }
        else
        {
            NextControl.Active();
            GameObject.Find("BG").GetComponent<Soundeff3c>().PlayAudio1BabyHappy();
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {

        // Each flag lets its target be used once, and the disabled collider blocks further
        // contacts until CheckFinish runs.
        if (other.gameObject.name == "vetban2" && !FinishAction1)
        {
            FinishAction1 = true;
            GetComponent<DrapItem>().StopMove();
            GetComponent<Animator>().SetInteger("state", 2);
            collider2D.enabled = false;
            if (Help1 != null)
                Destroy(Help1);
            eff1.SetActive(true);
        }
        else if (other.gameObject.name == "vetban3" && !FinishAction2)
        {
            FinishAction2 = true;
            GetComponent<DrapItem>().StopMove();
            GetComponent<Animator>().SetInteger("state", 2);
            collider2D.enabled = false;
            if (Help2 != null)
                Destroy(Help2);
            eff2.SetActive(true);
        }
        else if (other.gameObject.name == "vetban4" && !FinishAction3)
        {
            FinishAction3 = true;
            GetComponent<DrapItem>().StopMove();
            GetComponent<Animator>().SetInteger("state", 2);
            collider2D.enabled = false;
            if (Help3 != null)
                Destroy(Help3);
            eff3.SetActive(true);
        }



    }
}
