/*
 * Supplies battle random numbers in two modes. NormalRandomAdapter draws from Unity's Random and
 * records every value, and toSFSObject packs them under "i" and "f". ReplayRandomAdapter is given
 * those arrays and returns their values in call order, so a replay that makes the same calls gets
 * the same numbers.
 */
using Sfs2X.Entities.Data;
using UnityEngine;

public abstract class BaseRandomAdapter {

	protected BaseRandomAdapter() {

	}

	public abstract float random(float min, float max);

	public abstract int random(int min, int max);

}

// khi nguoi choi luyen tay
public class NormalRandomAdapter: BaseRandomAdapter {
	private ISFSArray floatRandomList;
	private ISFSArray intRandomList;

	public NormalRandomAdapter(): base() {
		floatRandomList = SFSArray.NewInstance();
		intRandomList = SFSArray.NewInstance();
	}

	public override float random(float min, float max) {
		float r = Random.Range(min, max);
		// Rounds to two decimals before recording, so replay returns exactly the value used live;
		// for example 1.2345 gives (int)123.95 = 123, then 1.23.
		r = ((int) (r * 100 + 0.5f)) / 100f;
		floatRandomList.AddFloat(r);
		return r;
	}

	public override int random(int min, int max) {
		int r = UnityEngine.Random.Range(min, max);
		intRandomList.AddInt(r);
		return r;
	}

	public ISFSObject toSFSObject() {
		ISFSObject data = SFSObject.NewInstance();
		data.PutSFSArray("i", intRandomList);
		data.PutSFSArray("f", floatRandomList);
		return data;
	}
}


// khi nguoi choi xem lai battle (replay)
public class ReplayRandomAdapter: BaseRandomAdapter {

	private ISFSArray floatRandomList;
	private ISFSArray intRandomList;
	private int floadIndex = -1;
	private int intIndex = -1;

	public ReplayRandomAdapter(ISFSArray floatRandomList, ISFSArray intRandomList): base() {
		this.floatRandomList = floatRandomList;
		this.intRandomList = intRandomList;
	}

	public override float random(float min, float max) {
		floadIndex++;
		// min and max are used only after the recorded values run out.
		if (floadIndex >= floatRandomList.Count) {
			
			return Random.Range(min, max);
		} else {
			return floatRandomList.GetFloat(floadIndex);
		}
	}

	public override int random(int min, int max) {
		intIndex++;
		if (intIndex >= intRandomList.Count) {
			
			return Random.Range(min, max);
		} else {
			return intRandomList.GetInt(intIndex);
		}
	}

    public bool isEmpty() {
        // True when every recorded value of both kinds has been read; for example, after three of
        // three floats floadIndex is 2, which equals Count − 1.
        return floadIndex == floatRandomList.Count - 1 && intIndex == intRandomList.Count - 1;
    }
    
}
