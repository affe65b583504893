/*
 * Implementers get one callback that receives an SFS array, named for clan recommendations.
 */
using Sfs2X.Entities.Data;

public interface RecommendClanCallback {
	void callback(ISFSArray arr);
}
