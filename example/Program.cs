using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Starts the attack scene as Unity would and prints what the game does: each wave, the enemies as
/// they appear, and the knight's state. After a while the knight's sword kills every enemy.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scene scene = Scene.Load();
        var seen = new HashSet<Enemy>();
        int wave = 0;
        for (int tenth = 1; tenth <= 300; tenth++)
        {
            Engine.Run(0.1f);
            AttackSenceManager manager = scene.manager;
            if (manager.wave != wave)
            {
                wave = manager.wave;
                Console.WriteLine($"{Time.time,6:F1}s  wave {wave}: {manager.GetCurrentWaveSpawn().GetType().Name}, scene {manager.GetCurrentScene().bgm}, background {manager.bg.sprite.name}, enemyAmount {manager.enemyAmount}");
            }
            foreach (Enemy enemy in UnityEngine.Object.FindObjectsOfType<Enemy>().Where(seen.Add))
            {
                Console.WriteLine($"{Time.time,6:F1}s    {enemy.name} appears at {enemy.transform.position}; enemyAmount {manager.enemyAmount}");
            }
            if (tenth % 100 == 0)
            {
                foreach (Enemy enemy in UnityEngine.Object.FindObjectsOfType<Enemy>())
                {
                    enemy.GetDamage(enemy.HP, Direction.Left);
                }
                Console.WriteLine($"{Time.time,6:F1}s    the knight strikes every enemy down: enemyAmount {manager.enemyAmount}");
            }
        }
        Console.WriteLine($"knight: HP {scene.knight.HP}/{scene.knight.MaxHp}, level {scene.knight.level}; gold {scene.attackManager.goldSystem.goldAmount}");
    }
}
