/*
 * Task type whose lifecycle hooks are all empty. It overrides no completion or progress methods,
 * so those come from Task.
 */
using UnityEngine;
using core;

public class DialogTask : Task
{
    public DialogTask(int uid, int taskID)
        : base(uid, taskID)
    {

    }

    public override void OnInitialse()
    {

    }

    public override void OnUninitialise()
    {

    }

    public override void OnCompleted()
    {

    }

    public override void OnUpdate(int p1, int p2)
    {

    }
}
