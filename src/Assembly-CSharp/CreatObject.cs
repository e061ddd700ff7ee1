/*
 * Holds two spawning actions. CreatObjectOnPlayer places a prefab at the player's x on a fixed
 * ground height. CreatObjectOnTransform instantiates a prefab as a child of the owner. Both finish
 * immediately.
 */
using HutongGames.PlayMaker;
using UnityEngine;

	[ActionCategory(ActionCategory.GameObject)]
	public class CreatObjectOnPlayer:FsmStateAction
	{
		public GameObject prefad;

   

        public override void OnEnter()
		{
			// The y value is fixed at -2.6 whatever the player's height, so the prefab always
			// lands on that line.
			GameObject.Instantiate(prefad, new Vector2(FatKnight.Instance.transform.position.x, -2.6f), Quaternion.identity);
			Finish();
		}
	}

    [ActionCategory(ActionCategory.GameObject)]
    public class CreatObjectOnTransform:TransformAction
    {
        public FsmGameObject prefad;

        public FsmGameObject storage;

        public override void OnEnter()
        {
            // The new object is parented to the owner, so it moves with the owner afterwards.
            GameObject.Instantiate(prefad.Value, transform);
            Finish();
        }
    }
