/// <summary>
/// A task its owner polls with updateMe every frame until isFinished.
/// </summary>
public class BaseAsyncTask {
	public BaseAsyncTask(string id) {
		this.id = id;
	}

	public string id { get; private set; }

	public bool isFinished { get; protected set; }

	public virtual void updateMe() {
	}
}
