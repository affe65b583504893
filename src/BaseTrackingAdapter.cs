/*
 * Base for one-shot analytics events. Callers construct a subclass and call tracking(). The
 * default _tracking logs the subclass's key and dic as a Fabric Answers custom event, and
 * subclasses may override it to log differently.
 */
using System.Collections.Generic;
using BestHTTP;
using System.Security.Cryptography;

public abstract class BaseTrackingAdapter
{
	public BaseTrackingAdapter ()
	{
	}

	public void tracking(){
		_tracking ();
	}

	protected virtual void _tracking(){
		Fabric.Answers.Answers.LogCustom (key, dic);
	}

	public abstract string key {
		get;
	}

	public abstract Dictionary<string,object> dic {
		get;
	}
}
