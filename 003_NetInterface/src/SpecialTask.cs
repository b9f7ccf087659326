/*
 * Task type that only forwards OnInitialse to the base class and leaves its other hooks empty. Its
 * completion and progress checks come from Task.
 */
using UnityEngine;
using core;

public class SpecialTask : Task
{
    public SpecialTask(int uid, int taskID)
        : base(uid, taskID)
    {

    }

    public override void OnInitialse()
    {
        base.OnInitialse();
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
