/*
 * Stand-in for I2 MiniGames' MiniGame (I2.MiniGames): a mini-game (cards to pick, a wheel to spin)
 * with its list of rewards. Play picks one reward by the rewards' Probability weights and hands
 * it to the script wired to the game: OnReward receives the reward, OnRewardIndex its place in
 * mRewards (the scene wires the one its script takes; a copy made by Instantiate calls its own
 * copy of the script).
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace I2.MiniGames
{
    public class MiniGame : MonoBehaviour
    {
        public List<MiniGame_Reward> mRewards = new List<MiniGame_Reward>();

        public Action<MiniGame_Reward> OnReward;

        public Action<int> OnRewardIndex;

        public void Play()
        {
            float total = 0f;
            foreach (MiniGame_Reward reward in mRewards)
            {
                total += reward.Probability;
            }
            float pick = UnityEngine.Random.Range(0f, total);
            int index = mRewards.Count - 1;
            for (int i = 0; i < mRewards.Count; i++)
            {
                pick -= mRewards[i].Probability;
                if (pick < 0f)
                {
                    index = i;
                    break;
                }
            }
            if (OnRewardIndex != null)
            {
                OnRewardIndex(index);
            }
            if (OnReward != null)
            {
                OnReward(index < 0 ? null : mRewards[index]);
            }
        }
    }
}
