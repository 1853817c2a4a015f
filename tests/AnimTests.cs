/*
 * Checks two animation scripts by stepping engine frames. A betting chip fades in, slides, then
 * leaves its parent after its callback, and an emoticon travels to a given point.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AnimTests {

	[Fact]
	public void BettingChipRisesFadesAndCallsBack(){
		Play.Scene ();
		Transform parent = new GameObject ("bets").transform;
		GameObject chip = new GameObject ("chip");
		chip.transform.SetParent (parent);
		chip.transform.localPosition = new Vector3 (-200f, 0f, 0f);
		Image image = chip.AddComponent<Image> ();
		image.color.a = 0f;
		bool called = false;
		chip.AddComponent<AnimBettingChip> ().Init (new Vector3 (0f, 100f, 0f), () => called = true);
		// After three frames the fade is complete while x is still strictly between -200 and 0.
		TableScene.Run (0.3f);
		Assert.Equal (1f, image.color.a);
		Assert.InRange (chip.transform.localPosition.x, -199f, -1f);
		TableScene.Run (0.3f);
		Assert.False (called);
		TableScene.Run (0.3f);
		Assert.True (called);
		Assert.Equal (0, parent.childCount);
		Assert.Equal (0f, image.color.a);
		Assert.Equal (0f, chip.transform.localPosition.x);
		// It ends at x 0, with y past the target 100 but below 250.
		Assert.InRange (chip.transform.localPosition.y, 101f, 249f);
	}

	[Fact]
	public void EmoticonMovesToItsDestination(){
		Play.Scene ();
		Transform emot = new GameObject ("emot").transform;
		emot.gameObject.AddComponent<AnimEffectEmot> ().Init (new Vector3 (120f, -80f, 0f));
		TableScene.Run (0.3f);
		Assert.InRange (emot.localPosition.x, 1f, 119f);
		TableScene.Run (0.5f);
		Assert.Equal (new Vector3 (120f, -80f, 0f), emot.localPosition);
	}
}
