/// <summary>A sack of food flying to the food counter.</summary>
public class FlyableFood : FlyableObject {
	public static FlyableFood newInstance() {
		return ResourceManager.createGameObject("Prefabs/GUIs/Flyable/FlyableFood").GetComponent<FlyableFood>();
	}
}
