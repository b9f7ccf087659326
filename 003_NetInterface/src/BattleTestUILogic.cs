/*
 * Test window for entering the battle scene directly. It binds three sound-playing buttons, leaves
 * both attack handlers empty, and switches to the battle scene when the third button is clicked.
 * The window is marked inactive at the end of initialisation.
 */
using UnityEngine;

/// <summary>
/// 用来测试战斗场景, 可以不用开始的地方进入战斗场景进行测试
/// </summary>

public class BattleTestUILogic : UILogic
{
    private UIPlaySound attackLeft;
    private UIPlaySound attackRight;
    private UIPlaySound toBattle;

    public override void OnInitEvent(Window _win)
    {
        base.OnInitEvent(_win);

        attackLeft = _win.GetComponent< UIPlaySound >("AttackLeft");
        UIEventListener.Get(attackLeft.gameObject).onClick = OnAttackLeftClick;

        attackRight = _win.GetComponent< UIPlaySound >("AttackRight");
        UIEventListener.Get(attackRight.gameObject).onClick = OnAttackRightClick;

        toBattle = _win.GetComponent< UIPlaySound >("ToBattle");
        UIEventListener.Get(toBattle.gameObject).onClick = OnToBattleClick;

        _win.Ative = false;
    }

    public override void OnOpen(Window _win)
    {

        base.OnOpen(_win);


    }

	private void OnAttackLeftClick(GameObject _obj)
    {
    }

	private void OnAttackRightClick(GameObject _obj)
    {
    }

    private void OnToBattleClick(GameObject _obj)
    {
        SceneManager.Instance.SwitchToScene(SceneType.BattleScene);
    }


}
