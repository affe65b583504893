/// <summary>A coin of gold flying to the gold counter.</summary>
public class FlyableGold : FlyableObject {
	public static FlyableGold newInstance() {
		return ResourceManager.createGameObject("Prefabs/GUIs/Flyable/FlyableGold").GetComponent<FlyableGold>();
	}
}
