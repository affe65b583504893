/// <summary>The time until the next ticket.</summary>
public class TicketTimer : RisingTimer {
	public TicketTimer(long start, long end) : base(start, end) {
	}
}
