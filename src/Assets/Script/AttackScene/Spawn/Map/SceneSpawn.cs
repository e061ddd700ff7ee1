/*
 * Serializable data for each scene: background sprite, music name read by GetBgm, and four enemy
 * prefabs.
 */
using UnityEngine;
/// <summary>
/// 场景里面的NPC和出现怪物的种类
/// </summary>
[System.Serializable]
public class SceneSpawn
{
    public Sprite bg;
    public string bgm;
    public GameObject slime;
    public GameObject Skeleton;
    public GameObject bigSlime;
    public GameObject BigSkeleton;
}
