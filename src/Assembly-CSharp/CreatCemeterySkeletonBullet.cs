/*
 * Spawns number copies of the original prefab at the owner's position, spread evenly around a full
 * circle. Each direction is expressed as a y-flip plus a z-angle kept within plus or minus 90
 * degrees.
 */
using System;
using HutongGames.PlayMaker;
using UnityEngine;

public class CreatCemeterySkeletonBullet:TransformAction
{
    public GameObject original;

    public int number;

    public override void OnEnter()
    {
        for (int i = 0; i < number; i++)
        {
            // For example, number 4 gives angles of 0, 90, 180 and 270. With number 0 the loop
            // never runs, so there is no division.
            float angle = (360f/number)*i;
            float rotate=0;
            if (angle<=90)
            {
                rotate = 0;
            }
            else if(angle>90&&angle<=270)
            {
                // Left-half angles flip y by 180 and mirror z. 180 becomes 0, and 270 becomes
                // 90-(270-90) = -90.
                rotate = 180;
                angle = 90-(angle-90);
            }
            else
            {
                rotate = 0;
                // Angles past 270 wrap to a negative value, so 315 becomes -45 with no flip.
                angle -= 360;
            }

            UnityEngine.Object.Instantiate(original,transform.position,Quaternion.Euler(0,rotate,angle));
        }
        Finish();
    }
}
