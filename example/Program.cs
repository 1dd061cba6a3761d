// The engine's part: builds the scene and runs the scripts.
using UnityEngine;

// The first argument is the text passed to both text fixers; the constructor also runs the
// scripts' Awake and Start.
Scene scene = new (args[0]);
Console.WriteLine (scene.mesh.text + "\n" + scene.gui.text);
// The remaining arguments are read as x,y pairs for the target, and an unpaired last argument is
// ignored.
for (int i = 1; i + 1 < args.Length; i += 2) {
	scene.target.transform.position = new (float.Parse (args[i]), float.Parse (args[i + 1]), 0);
	// Sixty frames at 1/60 s each simulate one second per target position.
	scene.Frames (60);
	CameraFollow2D f = scene.follow;
	// planes is true only while both plan objects are still active.
	Console.WriteLine ($"{f.transform.position} moveUp {f.moveUp} moveDown {f.moveDown} stopFollow {f.stopFollow} grounded {f.grounded} planes {scene.plan2.activeSelf && scene.plan3.activeSelf}");
}

public class Scene {
	public CameraFollow2D follow;
	public TextMesh mesh;
	public GUIText gui;
	public GameObject target, plan2, plan3;

	public Scene (string text) {
		// Clearing the shared list keeps GameObject.Find from returning objects left by an earlier
		// Scene, since each test builds its own.
		GameObject.all.Clear ();
		// Naming layer 8 lets NameToLayer("Ground") return 8, the layer the Ground object is put
		// on below.
		LayerMask.layers[8] = "Ground";
		Camera.main = Add ("Camera", 5).AddComponent<Camera> ();
		follow = Camera.main.gameObject.AddComponent<CameraFollow2D> ();
		follow.cameraTarget = target = new ("Target");
		follow.player = new ("Player");
		Add ("GroundCheck", -1);
		Add ("Ground", -1.2f).layer = 8;
		Add ("RotatingPlayer", 0);
		plan2 = new ("Follow 2_plan");
		plan3 = new ("Follow 3_plan");
		mesh = Add ("Text", 0).AddComponent<TextMesh> ();
		Fix3dTextJS text3d = mesh.gameObject.AddComponent<Fix3dTextJS> ();
		gui = Add ("GUIText", 0).AddComponent<GUIText> ();
		FixGUITextJS guiText = gui.gameObject.AddComponent<FixGUITextJS> ();
		guiText.tashkeel = guiText.hinduNumbers = false;
		text3d.text = guiText.text = text;
		// With no engine loop here, Awake and Start are called by hand, after every object exists
		// and the text is set.
		follow.Awake ();
		text3d.Start ();
		guiText.Start ();
	}

	static GameObject Add (string name, float y) {
		GameObject g = new (name);
		g.transform.position = new (0, y, 0);
		return g;
	}

	public void Frames (int count) {
		for (; count > 0; count--) {
			// Both timers get the same fixed step, so runs are repeatable.
			Time.deltaTime = Time.smoothDeltaTime = 1 / 60f;
			follow.Update ();
		}
	}
}
