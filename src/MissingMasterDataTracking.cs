/*
 * Reports a master data file that is missing, sending its name as the "file" attribute.
 */
using System.Collections.Generic;

public class MissingMasterDataTracking : BaseTrackingAdapter
{
	private string file;
	public MissingMasterDataTracking(string file)
	{
		this.file = file;
	}

	public override string key {
		get {
			return "missing_master_data";
		}
	}

	public override Dictionary<string, object> dic {
		get {
			return new Dictionary<string, object>() {
				{"file",file}
            };
		}
	}
}
