/// <summary>A diamond flying to the diamond counter.</summary>
public class FlyableDiamond : FlyableObject {
	public static FlyableDiamond newInstance() {
		return ResourceManager.createGameObject("Prefabs/GUIs/Flyable/FlyableDiamond").GetComponent<FlyableDiamond>();
	}
}
