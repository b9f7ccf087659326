/*
 * Holds widget references and an id for one reward entry.
 */
using UnityEngine;

public class RewardUIControl : UIControl
{
    public int id;
    public UISprite icon;
    public UILabel num;
    public UISprite quality;
    public UISprite backGround;
}
