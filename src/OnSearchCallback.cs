/*
 * Interface with a single callback, onSearchResult, that hands implementers an ISFSArray.
 */
using Sfs2X.Entities.Data;

public interface OnSearchCallback {
	void onSearchResult(ISFSArray arr);
}
