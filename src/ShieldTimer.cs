/// <summary>The time a shield has left.</summary>
public class ShieldTimer : RisingTimer {
	public ShieldTimer(long start, long end) : base(start, end) {
	}
}
