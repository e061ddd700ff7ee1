/*
 * Drives a laser sweep. On entry the container starts at 90 degrees with a thin 0.3 x scale, then
 * tweens over one second to 13 degrees and 3.5 wide. While the state is active, the hit object
 * follows hitPoint each frame and the player is damaged during trigger contact. The action
 * finishes when the laser touches the wall on the player's side.
 */
using DG.Tweening;
using HutongGames.PlayMaker;
using UnityEngine;

public class Boss4Laser : TransformAction
{
    public float speed;

    public GameObject laserCon;
    public Transform hitPoint;
    public Transform laser;
    public FsmGameObject hit;

    private int dir;
    public override void OnEnter()
    {
        hit.Value.SetActive(true);
        laserCon.SetActive(true);
        laserCon.transform.rotation = Quaternion.Euler(0, 0, 90);
        laser.localScale = new Vector3(0.3f, 1, 1);
        // dir is 1 when the boss is right of the player, so the sweep ends at LeftWall; otherwise
        // dir is -1 and it ends at RightWall.
        if (transform.position.x > FatKnight.Instance.transform.position.x)
        {
            dir = 1;
        }
        else
        {
            dir = -1;
        }

        laserCon.transform.DORotate(new(0, 0, 13), 1);
        laser.transform.DOScale(new(3.5f, 1, 1), 1);
    }
    public override void OnExit()
    {
        // Kills both tweens, so rotation and scale stop where they are if the state is left
        // mid-sweep.
        laserCon.transform.DOKill();
        laser.DOKill();
    }
    public override void OnUpdate()
    {
        hit.Value.transform.position = hitPoint.position;
    }
    public override void DoTriggerStay2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            FatKnight.Instance.GetDamage(-10);
        }
    }
    public override void DoTriggerEnter2D(Collider2D other)
    {
        if ((dir == 1 && other.CompareTag("LeftWall")) || (dir == -1 && other.CompareTag("RightWall")))
        {
            Finish();
        }
    }
}
