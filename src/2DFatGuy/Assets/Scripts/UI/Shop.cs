/*
 * Builds a random shop offer each time the shop object is enabled. Goods that have not been bought
 * yet are pooled in NoPurchase, and bought goods leave the pool through RemoveGood. Ham and Armor
 * join the candidates only when the player's state calls for them. A random roll sets how many
 * goods are shown and how many may be bought; on the first opening the shoes are always included.
 * AddPurchaseTime counts purchases down, and when none are left every shown good's FSM is sent
 * "Stop".
 */
using System.Collections.Generic;
using HutongGames.PlayMaker;
using UnityEngine;


	public class Shop : Instance<Shop>
    {
        public Shopping[] AllGoods;

        public Shopping Armor;

        public Shopping Ham;

        public Shopping shoes;

        private List<Shopping> NoPurchase;//没有购买的

        protected override void Awake()
        {
            Instance<Shop>.instance = this;
            // The pool starts as a copy of AllGoods, so removing bought goods from it leaves the
            // inspector array unchanged.
            NoPurchase = new List<Shopping>(AllGoods);
            curret = new List<Shopping>();
        }


        /// <summary>
        /// Goods shown in the current opening, in the order they were drawn.
        /// </summary>
        private List<Shopping> curret;

        private int openCount;//出现次数


        /// <summary>
        /// Hides every good first, so only the goods drawn this time end up visible.
        /// </summary>
        void OnEnable()
        {
            foreach (var item in AllGoods)
            {
                item.gameObject.SetActive(false);
            }
            Armor.gameObject.SetActive(false);
            Ham.gameObject.SetActive(false);
            // Candidate goods for this opening. This is a copy, so drawing from it does not shrink
            // NoPurchase.
            List<Shopping> buffer = new List<Shopping>(NoPurchase);
            if (!FatKnight.Instance.Heal())
            {
                buffer.Add(Ham);
            }
            // Armor is offered only while HP is below twice MaxHp.
            if (FatKnight.Instance.HP < FatKnight.Instance.MaxHp * 2)
            {
                buffer.Add(Armor);
            }

            float random = UnityEngine.Random.value;

            int frequency = 0;



            // Draws up to frequency random goods without repeats, and stops early once the
            // candidates run out.
            void Ergodic()
            {
                for (int i = 0; i < frequency; i++)
                {
                    AddBuffer(buffer[UnityEngine.Random.Range(0, buffer.Count)]);
                    if (buffer.Count == 0)
                    {
                        break;
                    }
                }
            }


            void AddBuffer(Shopping shopping)//随机取出商品显示
            {
                buffer.Remove(shopping);
                curret.Add(shopping);
                shopping.gameObject.SetActive(true);
            }



            // Random.value lies in [0,1], so the tiers are 3 goods with 1 purchase (about 60%), 4
            // goods with 1 purchase (about 30%), and 5 goods with 2 purchases (about 10%).
            if (random <= 0.6F)
            {
                frequency = 3;
                purchaseTimes = 1;
            }
            else if (random > 0.6F && random <= 0.9f)
            {
                frequency = 4;
                purchaseTimes = 1;
            }
            else
            {
                frequency = 5;
                purchaseTimes = 2;
            }



            if (buffer.Count>0)
            {
                // Openings that have no candidates are not counted.
                openCount++;


                
                // On the first counted opening the shoes take one slot and the rest are random.
                // For example, frequency 3 gives the shoes plus 2 random goods.
                if (openCount==1)
				{
                    AddBuffer(shoes);
                    frequency--;
                    Ergodic();
                }
                else
                {
                    // On later openings the list from the previous opening is discarded before
                    // drawing.
                    curret.Clear();
                    Ergodic();
                }

                // Reorders the siblings so the shown goods are laid out in draw order, with the
                // first drawn good at the top.
                for (int i = 0; i < curret.Count; i++)
                {
                    curret[i].transform.SetSiblingIndex(i);
                }
                // Selects the first shown good so that one item is always highlighted.
                curret[0].toggle.isOn = true;
                
                
            }
			else
			{
                 // With nothing to offer, the introduction panel is cleared.
                 Instance<CommodityIntroduction>.instance.SetNull();
            }

        }


        /// <summary>
        /// PlayMaker action that reports one purchase to the shared shop.
        /// </summary>
        public class AddPurchaseTimes:FsmStateAction
        {
            public override void OnEnter()
            {
                Instance<Shop>.instance.AddPurchaseTime();
            }
        }


        /// <summary>
        /// 可购买次数
        /// </summary>
        private int purchaseTimes;

        /// <summary>
        /// 增加购买次数，即停止当前所有商品交互
        /// </summary>
        public void AddPurchaseTime()
        {
            // This decrements the remaining purchases. Goods are stopped only when the count
            // reaches exactly 0, so in the 2-purchase tier the second purchase stops them, and
            // further calls take the count below 0 without stopping the goods again.
            purchaseTimes--;
            if (purchaseTimes == 0)
            {
                foreach (var item in curret)
                {
                    item.playMakerFSM.SendEvent("Stop");
                }
            }


        }


        /// <summary>
        /// Takes a bought good out of the pool, so later openings no longer offer it.
        /// </summary>
        public void RemoveGood(Shopping shopping)
        {
            if(NoPurchase.Contains(shopping))
            {
                NoPurchase.Remove(shopping);
            }
        }



    

	}
