/*
 * Draws the in-game HUD with IMGUI. While controlador.jugar is set, it shows the score at top left
 * and the level further right. Before that, once controlador.empezar is set, it shows the
 * countdown controlador.tempo in mid-screen, truncated to whole seconds. Score and level are
 * public statics that other scripts can read and write.
 */
using UnityEngine;

public class vida : MonoBehaviour
{
    public static int nivel=1, puntuacion,puntuacionreset;
    public Font fuente;
    public Color col;
    void OnGUI()
    {

        GUI.skin.font=fuente;
        if (controlador.jugar)
        {

            GUI.skin.label.fontSize = Screen.height / 24;
            GUI.skin.label.alignment = TextAnchor.UpperLeft;
            DrawOutline(new Rect(0 + Screen.width * 0.05f, 0, Screen.width, Screen.height/10), "" + puntuacion, GUI.skin.label, Color.black, col, Screen.height / 20, Screen.height / 19);
            DrawOutline(new Rect(Screen.width / 2 + Screen.width / 11, 0, Screen.width, Screen.height * 0.2f), "LVL: " + nivel, GUI.skin.label, Color.black, col, Screen.height / 20, Screen.height / 19);
        }
        else if (controlador.empezar)
        {
            GUI.skin.label.alignment = TextAnchor.UpperLeft;
            GUI.skin.label.fontSize = Screen.height / 15;
            // The cast truncates, so a tempo of 2.7 shows as 2.
            DrawOutline(new Rect(Screen.width / 2, Screen.height / 2, Screen.width, Screen.height * 0.2f), "" + (int)controlador.tempo, GUI.skin.label, Color.black, col, Screen.height / 15f, Screen.height / 14);
        }
    }

    /// <summary>
    /// Stamps the text in outColor one pixel off in each of four directions, then in inColor on
    /// top, and restores the style's color afterwards.
    /// </summary>
    private void DrawOutline(Rect position, string text, GUIStyle style, Color outColor, Color inColor, float size, float siz)
    {
        var backupColor = style.normal.textColor;
        style.normal.textColor = outColor;
        position.x--;
        GUI.Label(position, text, style);
        position.x += 2;
        GUI.Label(position, text, style);
        position.x--;
        position.y--;
        GUI.Label(position, text, style);
        position.y += 2;
        GUI.Label(position, text, style);
        position.y--;
        style.normal.textColor = inColor;
        GUI.Label(position, text, style);
        style.normal.textColor = backupColor;
    }
}
