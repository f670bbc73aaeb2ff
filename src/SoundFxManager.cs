/*
 * The sound effects of the slot scenes (multi-line slot, its bonus games and the classic slot
 * menu), one AudioSource each, plus the multi-line slot's background track that SoundsManager
 * switches. MuteAllClips, the sound toggle's handler, mutes every effect or, when they are muted,
 * unmutes them; the background track is left to the music switch.
 */
using UnityEngine;

public class SoundFxManager : MonoBehaviour
{
    public static SoundFxManager instance;

    public AudioSource buttonTapSound;
    public AudioSource dailyRewardSound;
    public AudioSource spinSound;
    public AudioSource WinSound;
    public AudioSource bigWinSound;
    public AudioSource MegaWinSound;
    public AudioSource jackpotPopupSound;
    public AudioSource freeSpinScound;
    public AudioSource BonusPopupSound;
    public AudioSource scatterScound;
    public AudioSource MultiplierWinSound;
    public AudioSource above_2XMultiplierWinSound;
    public AudioSource MultiSlotBGSound;

    void Awake()
    {
        instance = this;
    }

    public void MuteAllClips()
    {
        bool mute = !buttonTapSound.mute;
        buttonTapSound.mute = mute;
        dailyRewardSound.mute = mute;
        spinSound.mute = mute;
        WinSound.mute = mute;
        bigWinSound.mute = mute;
        MegaWinSound.mute = mute;
        jackpotPopupSound.mute = mute;
        freeSpinScound.mute = mute;
        BonusPopupSound.mute = mute;
        scatterScound.mute = mute;
        MultiplierWinSound.mute = mute;
        above_2XMultiplierWinSound.mute = mute;
    }
}
