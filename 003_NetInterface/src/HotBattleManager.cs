/*
 * Schedules battle commands against a shared battle clock. BattleScheduleManager is a lazily
 * created singleton that files commands into buckets keyed by start time. Each enabled Update
 * compares every command with BattleTime.TimeInMillseconds: it starts the ones that are due,
 * updates the ones running, exits the finished ones and finally removes destroyed or exited
 * commands. BattleTime is a static clock whose Time and DeltaTime are set through its public
 * setters and read here in whole milliseconds, so it must be advanced before Update for commands
 * to progress.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class BattleScheduleManager
{
    private bool _enable;
    /// <summary>
    /// Commands grouped by StartTime; the sorted keys make each pass visit earlier start times
    /// first. A key is removed as soon as its list becomes empty.
    /// </summary>
    private SortedDictionary<int, List<BattleCommand>> _commandBackets = new SortedDictionary<int, List<BattleCommand>>();

    private static BattleScheduleManager _instance = null;
    /// <summary>
    /// Created on first read and kept from then on; the same instance is returned to every caller.
    /// </summary>
    public static BattleScheduleManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new BattleScheduleManager();
            }
            return _instance;
        }
    }

    /// <summary>
    /// When false, Update returns at once, so queued commands stay pending; every assignment is
    /// also written to the screen log.
    /// </summary>
    public bool Enable
    {
        get
        {
            return _enable;
        }
        set
        {
            _enable = value;

            ScreenLog.LogMessage(string.Format("[BattleScheduleManager Enable] enable={0}", _enable));
        }
    }
    
    /// <summary>
    /// Sums the sizes of all buckets, so destroyed commands still count until an Update removes
    /// them.
    /// </summary>
    public int GetCommandCount()
    {
        int count = 0;

        foreach (List<BattleCommand> commandList in _commandBackets.Values)
        {
            count += commandList.Count;
        }
        return count;
    }

    /// <summary>
    /// Null is ignored. A command is filed under the StartTime it has now; adding the same command
    /// twice puts it in the list twice.
    /// </summary>
    public void AddCommand(BattleCommand command)
    {
        if (command == null)
        {
            return;
        }

        int startTime = command.StartTime;
        List<BattleCommand> commandList = null;
        if (_commandBackets.ContainsKey(startTime))
        {
            commandList = _commandBackets[startTime];
        }
        else
        {
            commandList = new List<BattleCommand>();
            _commandBackets[startTime] = commandList;
        }
        commandList.Add(command);
    }

    /// <summary>
    /// Finds the bucket by the command's current StartTime, so a command whose StartTime changed
    /// after AddCommand is not found and stays queued. Empty buckets are dropped so IsEmpty stays
    /// accurate.
    /// </summary>
    public void DeleteCommand(BattleCommand command)
    {
        if (command == null)
        {
            return;
        }

        int time = command.StartTime;
        if (_commandBackets.ContainsKey(time))
        {
            List<BattleCommand> list = _commandBackets[time];
            if (list.Contains(command))
            {
                list.Remove(command);
            }
            if (list.Count == 0)
            {
                _commandBackets.Remove(time);
            }
        }
    }

    /// <summary>
    /// Only marks commands destroyed; they stay in their buckets until the next enabled Update
    /// moves them out, unlike Clear, which drops them without calling Destroy.
    /// </summary>
    public void RemoveAllCommands()
    {
        foreach (KeyValuePair<int, List<BattleCommand>> kv in _commandBackets)
        {
            foreach (BattleCommand command in kv.Value)
            {
                command.Destroy();
            }
        }
    }

    public void Clear()
    {
        _commandBackets.Clear();
    }

    /// <summary>
    /// Destroys every ragdoll command for the given role whose StartTime is at or after time,
    /// whatever its execution state; its removal again waits for Update.
    /// </summary>
    public void DestroyBattleCommandsNotExecutedYetByRagdoll(Ragdoll ragdoll, int time)
    {
        RagdollBattleCommand ragdollCommand = null;
        foreach (KeyValuePair<int, List<BattleCommand>> kv in _commandBackets)
        {
            foreach (BattleCommand command in kv.Value)
            {
                if (command is RagdollBattleCommand)
                {
                    ragdollCommand = command as RagdollBattleCommand;
                    if (ragdollCommand.Role == ragdoll && ragdollCommand.StartTime >= time)
                    {
                        command.Destroy();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs in phases: classify every command, then enter and execute, update, and delete. The work
    /// lists are built first because commands cannot be removed from the buckets while those are
    /// being enumerated.
    /// </summary>
    public void Update()
    {
        if (!_enable)
        {
            return;
        }

        List<BattleCommand> needExecuteCommandList = new List<BattleCommand>();
        HashSet<BattleCommand> needExitCommands = new HashSet<BattleCommand>();
        List<BattleCommand> needUpdateCommands = new List<BattleCommand>();

        foreach (KeyValuePair<int, List<BattleCommand>> kv in _commandBackets)
        {
            foreach (BattleCommand command in kv.Value)
            {
                if (command.IsDestroyed)
                {
                    needExitCommands.Add(command);
                    continue;
                }

                // For integer times both tests mean EndTime <= now. A command past its end is
                // exited only if it has run; otherwise it falls through and can still be started
                // below.
                if (command.EndTime <= BattleTime.TimeInMillseconds || command.EndTime - BattleTime.TimeInMillseconds < 1)
                {
                    if (command.IsExecuted)
                    {
                        command.Exit();
                        needExitCommands.Add(command);
                        continue;
                    }
                }
                // True when StartTime <= now. A late command still starts, so a StartTime of 1000
                // first seen at 1016 is executed at 1016 and the 16 ms delay is logged below.
                if (command.StartTime < BattleTime.TimeInMillseconds || Math.Abs(command.StartTime - BattleTime.TimeInMillseconds) < 1)
                {
                    if (command.IsNew)
                    {
                        needExecuteCommandList.Add(command);
                        // Skips the update check, so a command is not updated in the frame it
                        // starts.
                        continue;
                    }
                }
                // Inclusive at both ends; catches started commands that are still inside their
                // span.
                if (command.StartTime <= BattleTime.TimeInMillseconds && BattleTime.TimeInMillseconds <= command.EndTime)
                {
                    needUpdateCommands.Add(command);
                }
            }
        }

        foreach (BattleCommand command in needExecuteCommandList)
        {
            // Destruction is rechecked after the classification pass, so a command destroyed in
            // between is not started.
            if (command.IsDestroyed)
            {
                needExitCommands.Add(command);
                continue;
            }
            // A start more than 1 ms off schedule is only logged; the command runs anyway.
            if (Math.Abs(command.StartTime - BattleTime.TimeInMillseconds) > 1)
            {
                BattleLog.Log(string.Format("[Battle Schedule Command] Schedule Time={0}, Actual Time={1}, error={2}", command.StartTime, BattleTime.TimeInMillseconds, command.StartTime - BattleTime.TimeInMillseconds));
            }
            command.Enter();
            command.Execute();
            // A zero-length command is entered, executed and exited in the same frame.
            if (command.ElapsedTime == 0)
            {
                command.Exit();
            }
        }
        needExecuteCommandList.Clear();

        foreach (BattleCommand command in needUpdateCommands)
        {
            command.Update();
        }
        needUpdateCommands.Clear();

        // Deletion happens last, once all enumeration of the buckets is over.
        foreach (BattleCommand command in needExitCommands)
        {
            DeleteCommand(command);
        }
    }

    public bool IsEmpty()
    {
        return _commandBackets.Count == 0;
    }
}

/// <summary>
/// Static battle clock shared by every scheduler pass.
/// </summary>
public class BattleTime
{
    private static float _time = 0;
    public static float Time
    {
        get
        {
            return _time;
        }
        set
        {
            _time = value;
        }
    }

    /// <summary>
    /// The integer time the scheduler compares with StartTime and EndTime; BattleUtility does the
    /// conversion from Time.
    /// </summary>
    public static int TimeInMillseconds
    {
        get
        {
            return BattleUtility.GetTimeInMillsecond(_time);
        }
    }

    private static float _deltaTime;
    public static float DeltaTime
    {
        get
        {
            return _deltaTime;
        }
        set
        {
            _deltaTime = value;
        }
    }

    /// <summary>
    /// Sets both Time and DeltaTime back to zero.
    /// </summary>
    public static void Reset()
    {
        _time = 0.0f;
        _deltaTime = 0.0f;
    }
}
