/*
 * Mirrors the inspector checkboxes into BattleDebug's interest filters once per frame. The two
 * hero flags go to SetInterestedHero, with true meaning the left hero and false the right. The
 * twenty soldier flags are copied into an array, the interested-soldier list is cleared, and each
 * ticked slot is added again by its position number.
 */
using UnityEngine;

public class BattleMonitor : MonoBehaviour
{
    #region  Hero
    public bool left_hero = false;
    public bool right_hero = false;

    #endregion

    #region  Soldier
    public bool gpos_1 = false;
    public bool gpos_2 = false;
    public bool gpos_3 = false;
    public bool gpos_4 = false;
    public bool gpos_5 = false;
    public bool gpos_6 = false;
    public bool gpos_7 = false;
    public bool gpos_8 = false;
    public bool gpos_9 = false;
    public bool gpos_10 = false;
    public bool gpos_11 = false;
    public bool gpos_12 = false;
    public bool gpos_13 = false;
    public bool gpos_14 = false;
    public bool gpos_15 = false;
    public bool gpos_16 = false;
    public bool gpos_17 = false;
    public bool gpos_18 = false;
    public bool gpos_19 = false;
    public bool gpos_20 = false;
    #endregion

    /// <summary>
    /// Index i holds the flag of gpos_(i+1), so its length of 20 must match the twenty checkbox
    /// fields copied into it.
    /// </summary>
    private bool[] log_soliders = new bool[20];

    /// <summary>
    /// Runs every frame and rebuilds the whole soldier set, so an unticked box drops out of the
    /// filter on the next frame.
    /// </summary>
    private void Update()
    {
        BattleDebug.SetInterestedHero(true, left_hero);
        BattleDebug.SetInterestedHero(false, right_hero);

        //重新设置
        log_soliders[0] = gpos_1;
        log_soliders[1] = gpos_2;
        log_soliders[2] = gpos_3;
        log_soliders[3] = gpos_4;
        log_soliders[4] = gpos_5;
        log_soliders[5] = gpos_6;
        log_soliders[6] = gpos_7;
        log_soliders[7] = gpos_8;
        log_soliders[8] = gpos_9;
        log_soliders[9] = gpos_10;
        log_soliders[10] = gpos_11;
        log_soliders[11] = gpos_12;
        log_soliders[12] = gpos_13;
        log_soliders[13] = gpos_14;
        log_soliders[14] = gpos_15;
        log_soliders[15] = gpos_16;
        log_soliders[16] = gpos_17;
        log_soliders[17] = gpos_18;
        log_soliders[18] = gpos_19;
        log_soliders[19] = gpos_20;


        //清空
        BattleDebug.ClearInterestedSoliders();
        //设置
        for(int i = 0; i<log_soliders.Length; ++i)
        {
            if(log_soliders[i])
            {
                // Turns the zero-based index into a position number that starts at 1. For example,
                // index 0 becomes gpos 1 and index 19 becomes gpos 20.
                BattleDebug.AddInterestedSolider(i + 1);
            }
        }
    }
}
