/*
 * Shows a high-score table with IMGUI. It can show a five-entry global board fetched by POST from
 * url, or the two locally stored bests. A board fetch runs seleccionartop, then the selec
 * coroutine, which rewrites indice and puntuaciones for OnGUI to draw each frame. An upload runs
 * subirPuntuacion, then insert, which requests the board again. The global flag picks the layout
 * OnGUI uses, and nothing is drawn while ruleta is active. touchintro.modoJuego decides which
 * board is requested and which local best is sent or shown.
 */
using UnityEngine;
using System.Collections;
using NativeDialogModes;

public class subirpuntuacion : MonoBehaviour {

    /// <summary>
    /// True draws the fetched global board; false draws the local Arcade and Survival bests.
    /// </summary>
    bool global;
    string puntuaciones;
    public Color col;
    public Font fuente;
	public GUISkin gui;
    string indice;
    public GameObject ruleta;
    public GameObject botones;
    /// <summary>
    /// Set while a board request is in flight, so repeated calls to seleccionartop do not start a
    /// second one.
    /// </summary>
    bool selecinicial=false;
    public string url = "http://scores.example/mope/";
	// Use this for initialization
	void Start () {
        
        // The flag is cleared here so the name-entry view shows only once; otherwise the global
        // board is requested straight away.
        if (controlpuntuacion.subir)
        {
            ruleta.SetActive(true);
            controlpuntuacion.subir = false;
        }
        else
        {
            global = true;
            seleccionartop();
            botones.SetActive(true);
        }
	}
	
	// Update is called once per frame
	void Update () {

	}

    public void seleccionartop()
    {
        // selec clears this flag after the response arrives, even when the request failed.
        if (!selecinicial)
        {
            global = true;
            selecinicial=true;
            WWWForm form = new WWWForm();
            form.AddField("name", string.Empty);
            form.AddField("points", 0);
            form.AddField("option", "select");
            form.AddField("tipo", touchintro.modoJuego);
            WWW w = new WWW(url, form);
            StartCoroutine(selec(w));
        }
        
        
    }

    IEnumerator selec(WWW data)
    {
        puntuaciones = string.Empty;
        indice = string.Empty;
        // Waits for the response; on error both texts stay empty, so OnGUI draws blank columns.
        yield return data;
        if (data.error == null)
        {
            // Rows are joined with no separator, then the text is split on spaces: even tokens
            // become ranked names and odd tokens their points. For a response of a 9 b 8 c 7 d 6 e
            // 5, indice becomes 1 - a through 5 - e and puntuaciones 9 down to 5, one per line.
            string[] filasPuntuacion = data.text.Split('\n');
            for (int i = 0; i < filasPuntuacion.Length; i++)
            {
                puntuaciones = puntuaciones + filasPuntuacion[i];
            }
            indice = "1 - " + puntuaciones.Split(' ')[0] + "\n" + "2 - " + puntuaciones.Split(' ')[2] + "\n" + "3 - " + puntuaciones.Split(' ')[4] + "\n" + "4 - " + puntuaciones.Split(' ')[6] + "\n" + "5 - " + puntuaciones.Split(' ')[8] + "\n\n\n" + "Your max";
            puntuaciones = puntuaciones.Split(' ')[1] + "\n" + puntuaciones.Split(' ')[3] + "\n" + puntuaciones.Split(' ')[5] + "\n" + puntuaciones.Split(' ')[7] + "\n" + puntuaciones.Split(' ')[9];
            // Mode 1 appends the first stored best and any other mode the second, on the row that
            // lines up with the Your max label.
            if (touchintro.modoJuego == 1)
                puntuaciones += "\n\n\n" + PlayerPrefs.GetInt("puntuacion1(IronMope)");
            else
                puntuaciones += "\n\n\n" + PlayerPrefs.GetInt("puntuacion2(IronMope)");
        }
        selecinicial = false;
    }
    /// <summary>
    /// Uploads the given name with the current mode's local best; the board is refreshed once the
    /// insert finishes.
    /// </summary>
    public void subirPuntuacion(string name)
    {
        WWWForm form = new WWWForm();
        form.AddField("name", name);
        if (touchintro.modoJuego == 1)
            form.AddField("points", PlayerPrefs.GetInt("puntuacion1(IronMope)"));
        else
            form.AddField("points", PlayerPrefs.GetInt("puntuacion2(IronMope)"));
        form.AddField("option", "insert");
        form.AddField("tipo", touchintro.modoJuego);
        WWW w = new WWW(url, form);
        StartCoroutine(insert(w));
    }
    
    IEnumerator insert(WWW w)
    {
        puntuaciones=string.Empty;
        yield return w;
        if (w.error == null)
        {
            print(w.text);
        }
        // Refreshes even after a failed insert, which also switches the view back to the global
        // board.
        seleccionartop();
    }

    public void cargarLocal()
    {
        global = false;
        puntuaciones = string.Empty;
        // Collects the two stored bests, keys 1 and 2, one per line.
        for (int i = 1; i < 3; i++)
        {
            puntuaciones =puntuaciones+PlayerPrefs.GetInt("puntuacion"+i+"(IronMope)")+"\n";
        }

    }


	void OnGUI()
    {
        if (!ruleta.activeInHierarchy)
        {
            // Text size scales with screen height, so a 1120-pixel screen gets 40-pixel text; the
            // local titles below use height/24 instead.
            GUI.skin.label.fontSize = Screen.height / 28;
            GUI.skin.font = fuente;
            GUI.color = col;
            if (!global)
            {
                GUI.skin.label.alignment = TextAnchor.UpperCenter;
                GUI.skin.label.fontSize = Screen.height / 24;
                // The Survival row sits above the Arcade row because its y of 0.3 is smaller; each
                // score is drawn 0.07 of the height below its title.
                DrawOutline(new Rect(Screen.width * 0.3f, Screen.height * 0.45f, Screen.width * 0.45f, Screen.height * 0.4f), "Arcade", GUI.skin.label, Color.black, col, Screen.height / 25, Screen.height / 24);
                DrawOutline(new Rect(Screen.width * 0.3f, Screen.height * 0.3f, Screen.width * 0.45f, Screen.height * 0.4f), "Survival", GUI.skin.label, Color.black, col, Screen.height / 25, Screen.height / 24);
                GUI.skin.label.fontSize = Screen.height / 28;
                GUI.skin.label.alignment = TextAnchor.UpperRight;
                DrawOutline(new Rect(Screen.width * 0.25f, Screen.height * 0.52f, Screen.width * 0.39f, Screen.height * 0.4f), "" + PlayerPrefs.GetInt("puntuacion1(IronMope)"), GUI.skin.label, Color.black, col, Screen.height / 25, Screen.height / 24);
                DrawOutline(new Rect(Screen.width * 0.25f, Screen.height * 0.37f, Screen.width * 0.39f, Screen.height * 0.4f), "" + PlayerPrefs.GetInt("puntuacion2(IronMope)"), GUI.skin.label, Color.black, col, Screen.height / 25, Screen.height / 24);
            }
            else
            {
                GUI.skin.label.alignment = TextAnchor.UpperLeft;
                // Names sit on the left, and points are right-aligned in a second column starting
                // near mid-screen, so both columns line up row by row.
                DrawOutline(new Rect(Screen.width * 0.1f, Screen.height * 0.3f, Screen.width * 0.39f, Screen.height * 0.5f), indice, GUI.skin.label, Color.black, col, Screen.height / 25, Screen.height / 24);
                GUI.skin.label.alignment = TextAnchor.UpperRight;
                DrawOutline(new Rect(Screen.width * 0.48f, Screen.height * 0.3f, Screen.width * 0.4f, Screen.height * 0.65f), puntuaciones, GUI.skin.label, Color.black, col, Screen.height / 25, Screen.height / 24);
            }
        }
    }

    /// <summary>
    /// Fakes an outline by drawing the text in outColor shifted one pixel left, right, up and down,
    /// then in inColor at the original spot. The style's color is restored because callers pass the
    /// shared skin label.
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
