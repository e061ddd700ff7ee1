using UnityEngine;

/// <summary>
/// 关卡
/// </summary>
public abstract class Spawn
{
    /// <summary>
    /// 主函数
    /// </summary>
    public abstract void Main();

    /// <summary>
    /// 摧毁史莱姆事件
    /// </summary>
    public virtual void RemoveSlime()
    {
    }

    /// <summary>
    /// 摧毁食人花事件
    /// </summary>
    public virtual void RemoveLittleCannibalFlower()
    {
    }

    /// <summary>
    /// 摧毁骷髅事件
    /// </summary>
    public virtual void RemoveSkeleton()
    {
    }

    /// <summary>
    /// 击打猪事件
    /// </summary>
    public virtual void RidePigEvent()
    {
    }

    /// <summary>
    /// 击打大史莱姆加的事件
    /// </summary>
    public virtual void RemoveBigSlime()
    {

    }

    /// <summary>
    /// 击打小史莱姆加的事件
    /// </summary>
    public virtual void RemoveLittleSlime()
    {
    }

    /// <summary>
    /// 击杀暗杀者加的事件
    /// </summary>
    public virtual void RemoveAssassin()
    {
    }

    /// <summary>
    /// 击杀大师哥布林加的事件
    /// </summary>
    public virtual void RemoveMasterGoblin(Transform transform)
    {
    }

    /// <summary>
    /// 击杀食尸鬼加的事件
    /// </summary>
    public virtual void RemoveGhoul(Transform transform)
    {
    }

    /// <summary>
    /// 击杀墓碑怪加的事件
    /// </summary>
    public virtual void RemoveTombstoneMonster(Transform transform)
    {
    }


    /// <summary>
    /// 打开箱子加的事件
    /// </summary>
    public virtual void OpenBox(Transform transform)
    {
    }

    /// <summary>
    /// 击杀哥布林加的事件
    /// </summary>
    public virtual void RemoveGold()
    {
    }

    /// <summary>
    /// 击杀大胖子A加的事件
    /// </summary>
    public virtual void RemoveFatGiantA()
    {
    }

    /// <summary>
    /// 击杀大胖子B加的事件
    /// </summary>
    public virtual void RemoveFatGiantB()
    {
    }

    /// <summary>
    /// 击杀巨龙加的事件
    /// </summary>
    public virtual void RemoveDragon()
    {
    }

    /// <summary>
    /// 移除大骨骼事件
    /// </summary>
    public virtual void RemoveBigSkeleton()
    {

    }

    public virtual string GetBgm()
    {
        return AttackSenceManager.instance.GetCurrentScene().bgm;
    }

    public virtual void ClosemMrchant()
    {
        AttackSenceManager.instance.UpdateWave();
    }

    public virtual void RemoveEnemy()
    {
        AttackSenceManager.instance.enemyAmount--;
        if (AttackSenceManager.instance.enemyAmount == 0)
        {
            UpdateWave();
        }
    }

    public virtual void UpdateWave()
    {
        AttackSenceManager.instance.UpdateWave();
    }
}
