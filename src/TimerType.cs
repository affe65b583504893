/// <summary>
/// The kind of countdown a TimerCoolDown runs; its name is also the request id of the remain-time
/// request.
/// </summary>
public enum TimerType {
	ShieldTimer,
	TicketTimer,
	AutoReinforceUnitTimer,
	BoostRewardTimer,
	BuilderTimer
}
