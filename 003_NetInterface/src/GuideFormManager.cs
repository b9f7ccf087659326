/*
 * Shows the arrow window for a guide step and hides it again. OpenForm stores the step in the
 * static curGuide, where other code can read it, then opens the one window that matches its arrow
 * type. CloseForm closes all seven arrow windows by name, so callers need not remember which one
 * was shown.
 */
using UnityEngine;

public class GuideFormManager
{
    /// <summary>
    /// Replaced on every OpenForm and not cleared by CloseForm, so it keeps the last step that was
    /// shown.
    /// </summary>
    public static Guide curGuide = null;

    public static void OpenForm(Guide _guide)
    {
        curGuide = _guide;
        switch (curGuide.arrowFormType)
        {
            case ArrowFormType.Arrow:
                WindowManager.Instance.OpenWindow("Guide_Arrow");
                break;
            case ArrowFormType.ArrowLeft:
                WindowManager.Instance.OpenWindow("Guide_Arrow_left");
                break;
            case ArrowFormType.ArrowRight:
                WindowManager.Instance.OpenWindow("Guide_Arrow_right");
                break;
            case ArrowFormType.ArrowUp:
                WindowManager.Instance.OpenWindow("Guide_Arrow_up");
                break;
            case ArrowFormType.ArrowDown:
                WindowManager.Instance.OpenWindow("Guide_Arrow_down");
                break;
            case ArrowFormType.ArrowDrag:
                WindowManager.Instance.OpenWindow("Guide_Arrow_drag");
                break;
            case ArrowFormType.ArrowTalk:
                WindowManager.Instance.OpenWindow("Guide_Arrow_Talk");
                break;
            // An arrow type with no case opens no window, but curGuide has already been replaced.
            default:
                break;
        }
    }

    public static void CloseForm(int guideID)
    {
        WindowManager.Instance.CloseWindow("Guide_Arrow");
        WindowManager.Instance.CloseWindow("Guide_Arrow_up");
        WindowManager.Instance.CloseWindow("Guide_Arrow_down");
        WindowManager.Instance.CloseWindow("Guide_Arrow_right");
        WindowManager.Instance.CloseWindow("Guide_Arrow_left");
        WindowManager.Instance.CloseWindow("Guide_Arrow_drag");
        WindowManager.Instance.CloseWindow("Guide_Arrow_Talk");

    }
}
