/// <summary>
/// Tracks a novice guide's lifecycle from None through Initialised, Running and Completed, with
/// virtual hooks that subclasses override. Init, Triggle and Complete move the state forward, and
/// Fini runs its hook, clears the state machine and resets the state to None. Update always calls
/// OnUpdate, but ProcessEvent passes events to the state machine only while the guide is Running.
/// </summary>
public enum NociveGuildState
{
    None = 0,
    Initialised = 1,
    Running = 2,
    Completed = 3,
}
public class NoviceGuide
{
    NociveGuildState _state = NociveGuildState.None;
    protected StateMachine sm = new StateMachine();

    public NoviceGuide()
    {
    }

    public NociveGuildState State
    {
        get { return _state; }
    }

    public bool IsRunning
    {
        get { return _state == NociveGuildState.Running;}
    }

    public bool IsCompleted
    {
        get { return _state == NociveGuildState.Completed; }
    }

    public void Init()
    {
        OnInit();
        _state = NociveGuildState.Initialised;
    }

    public void Fini()
    {
        OnFini();
        sm.Clear();
        _state = NociveGuildState.None;
    }

    /// <summary>
    /// The base class always returns false, so a subclass must override this for its condition to
    /// hold.
    /// </summary>
    public virtual bool IsConditionArchived()
    {
        return false;
    }

    public void Triggle()
    {
        _state = NociveGuildState.Running;
    }

    public void Complete()
    {
        // The state is set before OnCompleted runs, so the hook already sees IsCompleted as true.
        _state = NociveGuildState.Completed;
        OnCompleted();
    }

    public void ProcessEvent(string e)
    {
        if (IsRunning)
        {
            sm.ProcessEvent(e);
        }
    }

    public void Update()
    {
        OnUpdate();
    }

    public virtual void OnInit()
    {
    }

    public virtual void OnFini()
    { 
    }

    public virtual void OnCompleted()
    { 
    }

    public virtual void OnUpdate()
    { 
    }
}
