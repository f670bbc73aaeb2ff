/*
 * Stand-in for I2 MiniGames' MiniGame_Reward (I2.MiniGames), as the game's modified copy had it:
 * how likely the reward is to be picked (a weight) and the multiplier it gives a win.
 */
using System;

namespace I2.MiniGames
{
    [Serializable]
    public class MiniGame_Reward
    {
        public float Probability = 1f;

        public int multiPlexer;
    }
}
