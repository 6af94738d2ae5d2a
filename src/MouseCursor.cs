/*
 * Replaces the system cursor with cursorTexture once at start, using the given hot spot and cursor
 * mode.
 */
using UnityEngine;
using UnityEngine.UI;

public class MouseCursor : MonoBehaviour
{
    public Texture2D cursorTexture;
    public CursorMode cursorMode;
    public Vector2 hotSpot = Vector2.zero;

    #region Start-Update
    void Start()
    {
        Cursor.SetCursor(cursorTexture, hotSpot, cursorMode);
    }
    void Update()
    {
        
    }
    #endregion
}
