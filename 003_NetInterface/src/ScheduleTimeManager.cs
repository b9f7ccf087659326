/*
 * Runs numbered timers against real time since startup, so timeScale does not affect them. Each
 * Add call returns the next id from a counter that starts at 1 after InitScheduleTime. Update
 * copies the ids first, then fires each due timer, several times in one call if it has fallen
 * behind, and removes it once its count reaches zero. Because of that copy, callbacks may add or
 * remove timers while Update runs.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 定时器管理(按真实时间计时,不受timeScale影响)
/// </summary>
public class ScheduleTimeManager : Singleton<ScheduleTimeManager>
{
    public delegate void ScheduleDelegate(int id);

    private class ScheduleTime
    {
        public int id;
        public float interval;
        public int count;
        public float nextTime;
        public ScheduleDelegate callback;
    }

    private SortedDictionary<int, ScheduleTime> _scheduleDict = new SortedDictionary<int, ScheduleTime>();
    private List<int> _idList = new List<int>();
    //0 表示无效的定时器
    private int _lastID = 0;

    public void InitScheduleTime()
    {
        _scheduleDict.Clear();
        _lastID = 0;
    }

    /// <summary>
    /// 每隔interval秒回调一次,共count次
    /// </summary>
    public int AddScheduleTime(float interval, int count, ScheduleDelegate callback)
    {
        return AddScheduleTime(0f, interval, count, callback);
    }

    /// <summary>
    /// 延迟delay秒后开始,每隔interval秒回调一次,共count次
    /// </summary>
    public int AddScheduleTime(float delay, float interval, int count, ScheduleDelegate callback)
    {
        ScheduleTime schedule = new ScheduleTime();
        schedule.id = ++_lastID;
        schedule.interval = interval;
        schedule.count = count;
        // The first call comes at delay + interval; for example, delay 1, interval 2 and count 3
        // fire at 3, 5 and 7 seconds from now.
        schedule.nextTime = Time.realtimeSinceStartup + delay + interval;
        schedule.callback = callback;
        _scheduleDict[schedule.id] = schedule;
        return schedule.id;
    }

    /// <summary>
    /// delay秒后回调一次
    /// </summary>
    public int AddDelayScheduleTime(float delay, ScheduleDelegate callback)
    {
        return AddScheduleTime(delay, 0f, 1, callback);
    }

    public void RemoveScheduleTime(int id)
    {
        _scheduleDict.Remove(id);
    }

    public void DestroyAllScheduleTime()
    {
        _scheduleDict.Clear();
    }

    public void Update()
    {
        float now = Time.realtimeSinceStartup;
        _idList.Clear();
        _idList.AddRange(_scheduleDict.Keys);
        foreach (int id in _idList)
        {
            ScheduleTime schedule;
            //回调中可能移除或替换了定时器
            while (_scheduleDict.TryGetValue(id, out schedule) && schedule.nextTime <= now)
            {
                // A timer added with a count of 0 or less is dropped without any callback.
                if (schedule.count <= 0)
                {
                    _scheduleDict.Remove(id);
                    break;
                }
                schedule.count--;
                // With interval 0 and count 3, all three calls happen in one Update, because
                // nextTime never moves past now.
                schedule.nextTime += schedule.interval;
                if (schedule.count == 0)
                {
                    // The timer is removed before its last callback, so the next lookup fails and
                    // the loop ends; a callback can also put a new timer under other ids freely.
                    _scheduleDict.Remove(id);
                }
                if (schedule.callback != null)
                {
                    schedule.callback(id);
                }
            }
        }
    }
}
