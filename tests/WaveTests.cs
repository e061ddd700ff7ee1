using System.Linq;
using UnityEngine;
using Xunit;

public class WaveTests
{
    [Fact]
    public void FirstWaveSpawnsFourSlimesThenASkeleton()
    {
        Scene scene = Scene.Load();
        Engine.Run(0.1f);
        Assert.Equal("Forest_1", scene.manager.GetCurrentWaveSpawn().GetType().Name);
        Assert.Equal(5, scene.manager.enemyAmount);
        Engine.Run(8);
        Assert.Equal(new[] { "Forest Skeleton(Clone)", "Forest slime(Clone)" }, Object.FindObjectsOfType<Enemy>().Select(e => e.name).Distinct().OrderBy(n => n));
        Assert.Equal(5, Object.FindObjectsOfType<Enemy>().Length);
    }
}
