/*
 * Checks the camera script and both text fixers through Scene. xUnit creates a new JobTests, and
 * so a fresh Scene, for every test, so no positions or flags carry over between tests. Follow
 * moves the target and then advances the given number of 1/60 s frames.
 */
using ArabicSupport;
using UnityEngine;
using Xunit;

public class JobTests {
	Scene scene = new ("بَيت 12");
	Vector3 Position => scene.follow.transform.position;

	void Follow (float x, float y, int frames) {
		scene.target.transform.position = new (x, y, 0);
		scene.Frames (frames);
	}

	[Fact]
	public void CameraFollowsTarget () {
		Follow (3, 7, 60);
		Assert.Equal (3, Position.x, 0.01f);
		Assert.Equal (7, Position.y);
		Assert.True (scene.follow.grounded);
	}

	[Fact]
	public void CameraRisesThenSnapsEasesInXAndSnapsDown () {
		Follow (4, 8, 1);
		Assert.True (scene.follow.moveUp);
		Assert.InRange (Position.y, 5.01f, 7.9f);
		Assert.InRange (Position.x, 0.01f, 3.99f);
		// Steps one frame at a time until moveUp clears or the camera is within 0.1 of the target
		// height.
		while (scene.follow.moveUp && 8 - Position.y > 0.1f)
			scene.Frames (1);
		Assert.False (scene.follow.moveUp);
		Assert.Equal (8, Position.y);
		Follow (4, 3, 1);
		Assert.Equal (3, Position.y);
		// Tilted by -10 degrees, moveUp starts with the target below.
		scene.follow.rotatingPlayer.eulerAngles.z = 350;
		Follow (4, 2.5f, 1);
		Assert.True (scene.follow.moveUp);
	}

	[Fact]
	public void CameraStopsAtBottomLimit () {
		Follow (0, 1, 60);
		Assert.Equal (2.1f, Position.y);
		Assert.True (scene.follow.stopFollow);
		Assert.False (scene.plan2.activeSelf || scene.plan3.activeSelf);
	}

	[Fact]
	public void TextMeshGetsFixedText () {
		// The mesh text keeps its haraka and shows the digits as Arabic-Indic: for example, '1'
		// plus 0x630 gives U+0661. The digit run keeps its order while the letters are reversed.
		Assert.Equal ("١٢ ﺖﻴﺑَ", scene.mesh.text);
	}

	[Fact]
	public void GUITextGetsFixedText () {
		// The GUI fixer has tashkeel and hinduNumbers turned off in Scene, so the fatha is dropped
		// and the digits stay ASCII.
		Assert.Equal ("12 ﺖﻴﺑ", scene.gui.text);
	}

	// Start, middle, end, after dal, hamza; lam-alef alone and joined.
	[Fact]
	public void LettersTakeFormsByTheirNeighbours () {
		Assert.Equal ("ﺀﺏﺪﻴﺑ", ArabicFixer.Fix ("بيدبء", false, false));
		// Lam before أ (alef index 1) alone gives 0xFEF5 + 2 + 0 = ﻷ. Lam before ا (index 3) after
		// a joining seen gives 0xFEF5 + 6 + 1 = ﻼ.
		Assert.Equal ("ﻼﺳ ﻷ", ArabicFixer.Fix ("لأ سلا", false, false));
	}
}
