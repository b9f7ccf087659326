/*
 * Declares guild window refresh entry points (create, own guild, message, apply, search) on a
 * UIControl built from a Window.
 */
using UnityEngine;

public class CreateGuildWindow : UIControl
{
    public CreateGuildWindow(Window _win)
    {
    }
    public void RefreshCreateMyGuild()
    { }
    public void RefreshMyGuild()
    { }
    public void RefreshMyGuildMessage()
    { }
    public void RefreshMyGuildApply()
    { }
    public void RefreshMyGuildSearch()
    { }
}
