/*
 * Fills the shared commodity introduction panel with this item's name, description and price. It
 * then moves the shop selection box under the owner's transform, so the box frames the chosen
 * item.
 */
using HutongGames.PlayMaker;


	public class SetCommodityIntroduction : TransformAction
	{
		public FsmString commodityName;

        public FsmString commodityDes;

        public FsmInt price;

		public override void OnEnter()
		{
            Instance<CommodityIntroduction>.instance.Set(commodityName.Value, commodityDes.Value, price.Value);
            // Passing false keeps the box's local position and scale, so it lines up inside its
            // new parent.
            Instance<ShopSelectBox>.instance.transform.SetParent(transform,false);
            Finish();
        }
	}
