/*
 * Checks that a shot through Scene breaks its target brick, that the ads store toggles, and what
 * SaveManager returns after saving.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// one class: tests share the scene
public class GameTests {

	[Fact]
	public void ShotBreaksBrickAndNextLineComes () {
		// A line may hold only the bonus ball, so loading repeats until a brick exists.
		do Scene.Load ();
		while (Generator.instance.dicBricksIdentifier.Count == 0);
		var bricks = Generator.instance.dicBricksIdentifier;
		var first = bricks.Keys.ToList ();
		int round = StaticUserData.score;
		Vector2 at = bricks[first[0]].transform.position;
		// Aims from the start point at (0, -4) to the brick, in degrees.
		Scene.Play (MathF.Atan2 (at.Y + 4, at.X) * 180 / MathF.PI);
		Assert.DoesNotContain (first[0], bricks.Keys);
		Assert.Equal (round + 1, StaticUserData.score);
		// Survivors of the first line have shifted down to y 3; newer bricks sit at y 4.
		Assert.All (bricks.Values, b => Assert.Equal (first.Contains (b.name) ? 3 : 4, b.transform.position.y));
	}

	[Fact]
	public void MenuOpensAndClosesAdsStore () {
		Menu_GUI menu = new GameObject ("menu").AddComponent<Menu_GUI> ();
		GameObject store = menu.ads_store_obj = new GameObject ("ads_store");
		menu.CloseAds_Store ();
		Assert.False (store.activeSelf);
		menu.OpenAds_Store ();
		Assert.True (store.activeSelf);
	}

	[Fact]
	public void SaveManagerKeepsScoresAndMap () {
		SaveManager save = new GameObject ("save").AddComponent<SaveManager> ();
		save.SM_setBestScore (7);
		save.SM_setReservScore (3);
		save.SM_setMapReserv ();
		Assert.Equal ((7, 3, ""), (save.SM_getBestScore (), save.SM_getReservScore (), save.SM_getMapReserv ()));
		save.SM_setMapReserv (true);
		Assert.Equal ("0", save.SM_getMapReserv ());
	}
}
