/*
 * Left and right blood amounts recorded at one time position.
 */
using UnityEngine;

public class BloodRefreshData  
{
    public int time_pos;
    public int LeftBloodAmount;
    public int RightBloodAmount;

}
