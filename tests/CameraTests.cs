using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class CameraTests : GameTest {
	static Transform limit(float x, float y) {
		var t = new GameObject("Limit").transform;
		t.position = new Vector3(x, y, 0);
		return t;
	}

	[Fact]
	public void aDragPansTheHomeCameraAndPastTheLimitItSpringsBack() {
		var camObject = new GameObject("MainCamera");
		var main = camObject.AddComponent<MainCamera>();
		main.myCam = camObject.AddComponent<Camera>();
		main.myTransform = camObject.transform;
		main.leftLimit = limit(-20, 0);
		main.rightLimit = limit(20, 0);
		main.bottomLimit = limit(0, -10);
		main.topLimit = limit(0, 10);
		var mid = new GameObject("MidCam").AddComponent<MidCamHomeScene>();
		mid.myCam = mid.gameObject.AddComponent<Camera>();
		new GameObject("Zoom").AddComponent<HomeSceneZoomCam>();
		var pan = new GameObject("Background").AddComponent<HomeScenePanCam>();
		// One frame lets the new components start before the first drag.
		PlayerLoop.RunFrame();

		PointerInput.Drag(pan.gameObject, new Vector2(960, 540), new Vector2(860, 540));
		// A 100-pixel drag to the left moves the camera right by 100 pixels' worth of world units.
		// The view is 2 × orthographicSize units tall over pixelHeight pixels, so size 5 at 1080
		// pixels gives 100 × 10 / 1080 ≈ 0.926.
		Assert.Equal(100 * 2 * main.myCam.orthographicSize / main.myCam.pixelHeight, MainCamera.position.x, 3);
		Assert.Equal(pan.boundBottom, MainCamera.position.y, 3);

		PlayerLoop.RunFrames(100);
		PointerInput.Drag(pan.gameObject, new Vector2(960, 540), new Vector2(-3000, 540));
		// A drag far past the edge is held 3 units beyond boundRight.
		Assert.Equal(pan.boundRight + 3, MainCamera.position.x, 3);
		PlayerLoop.RunFrames(100);
		// Within 100 frames the camera springs back to the bound.
		Assert.InRange(MainCamera.position.x, pan.boundRight - 0.1f, pan.boundRight + 0.1f);
		Assert.True(MidCamHomeScene.pos.x > 0);
	}
}
